/*
 * WebSocket status codes: zero means success, and the errors are grouped by hundreds per category.
 */
namespace DordaTra_SDK.WebSocket
{
    public enum WebSocketDataEnum
    {
        SUCCESS = 0,

        MESSAGE_INVALID = 100,

        MESSAGE_ACTION_INVALID = 101,

        NO_USER_CONFIGURATION = 200,

        CONNECTION_INVALID = 300
    }
}
