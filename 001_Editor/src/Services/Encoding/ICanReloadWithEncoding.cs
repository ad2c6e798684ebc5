/*
 * Supplies a delegate that performs a reload when it is given an encoding.
 */
namespace Editor.Services.Encoding
{
    using System;
    using System.Text;

    public interface ICanReloadWithEncoding
    {
        Action<Encoding> CreateReloadAction();
    }
}
