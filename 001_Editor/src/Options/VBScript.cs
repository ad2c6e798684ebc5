/*
 * Empty options class, wrapped by VBScriptViewModel's parameterless constructor.
 */
using Editor.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.Options
{
    public class VBScript
    {
    }
}
