/*
 * Declares the contract for tracking WebSocket connections by id and linking each one to a user
 * SID and session id.
 */
namespace DordaTra_SDK.WebSocket
{
    public interface IConnectionHandler
    {
        bool AddConnection(string connectionId);

        bool HasConnectionBeenProcessed(string connectionId);

        bool ProcessUserConnection(string connectionId, string userSID);

        bool RemoveConnection(string connectionId);

        /// <summary>
        /// Removal here is keyed by session id, not connection id.
        /// </summary>
        void RemoveUserConnections(int sessionId);

        string GetUserSID(string connectionId);

        int GetUserSessionId(string connectionId);
    }
}
