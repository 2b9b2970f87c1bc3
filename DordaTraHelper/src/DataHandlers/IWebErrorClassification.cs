namespace DordaTraHelper.DataHandlers
{
    public interface IWebErrorClassification
    {
        /// <summary>
        /// Classifies an error by its type and name. True marks it as the hard-nav type.
        /// </summary>
        bool IsHardNavType(string type, string name);
    }
}
