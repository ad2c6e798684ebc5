namespace Editor.Models
{
    /// <summary>
    /// Post code, which the post code view model can debug.
    /// </summary>
    public class PostCodeDocument : CodeDocument
    {
    }
}
