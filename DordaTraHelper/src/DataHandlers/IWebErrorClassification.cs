namespace DordaTraHelper.DataHandlers
{
    public interface IWebErrorClassification
    {
        /// <summary>
        /// Classifies an error by its code and message text. True marks it as the hard-nav type.
        /// </summary>
        bool IsHardNavType(string code, string message);
    }
}
