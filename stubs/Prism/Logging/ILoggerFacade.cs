// Stand-in for Prism's logging (Prism.Logging).
namespace Prism.Logging
{
    /// <summary>
    /// The kind of a logged message.
    /// </summary>
    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn,
    }

    /// <summary>
    /// How urgent a logged message is.
    /// </summary>
    public enum Priority
    {
        None,
        High,
        Medium,
        Low,
    }

    /// <summary>
    /// Writes a message to the host's log.
    /// </summary>
    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>
    /// Writes each message as a line to a writer, the console by default.
    /// </summary>
    public class TextLogger : ILoggerFacade
    {
        private readonly System.IO.TextWriter writer;

        public TextLogger()
            : this(System.Console.Out)
        {
        }

        public TextLogger(System.IO.TextWriter writer)
        {
            this.writer = writer;
        }

        public void Log(string message, Category category, Priority priority)
        {
            writer.WriteLine("{0} ({1}): {2}", category, priority, message);
        }
    }
}
