// Stand-in for ImageListView's event args (Manina.Windows.Forms.ItemClickEventArgs): only the
// parameter type of Form1.lvThumbnails_ItemClick, a handler the designer never wires.
using System;

namespace Manina.Windows.Forms
{
    /// <summary>
    /// Arguments of an item click in an image list view.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }
}
