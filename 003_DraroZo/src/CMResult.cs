/*
 * Carries an operation's outcome as a success flag and an accompanying message.
 */
namespace DraroZo
{
    public class CMResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
