/*
 * Declares the handler signature for events that carry DrawSubItemEventArgs data.
 */
namespace Components
{
    public delegate void DrawSubItemEventHandler(object sender, DrawSubItemEventArgs e);
}
