using System;

namespace Components
{
    /// <summary>
    /// Under Mono, DataGridViewTextBoxCell.InitializeEditingControl puts its own shared text box in
    /// place of the editing control the grid made from the cell's EditType (and disposes that
    /// one), so the cells with their own editors skip that base call there; Mono's grid then hands
    /// the cell's formatted value to the editor itself.
    /// </summary>
    internal static class MonoRuntime
    {
        internal static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
    }
}
