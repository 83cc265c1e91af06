/*
 * The images the forms show. The original pictures are not part of the project: each property
 * gives a blank placeholder image of the same name.
 */
using System.Drawing;

namespace EvroTo.Properties
{
    internal class Resources
    {
        /// <summary>
        /// new Bitmap(32, 32) gives a 32-bit ARGB image whose pixels are all transparent.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(32, 32);

        /// <summary>
        /// Each read of any of these properties builds a new Bitmap, since nothing is cached. Two
        /// reads of the same name give two separate objects, and disposing one leaves the other
        /// usable.
        /// </summary>
        internal static Bitmap API_64 => Blank();
        internal static Bitmap Actions_edit_delete_icon => Blank();
        internal static Bitmap Actions_tab_new_icon => Blank();
        internal static Bitmap Internet_Access => Blank();
        internal static Bitmap Internet_Access_f => Blank();
        internal static Bitmap Multi_Off_32 => Blank();
        internal static Bitmap Multi_On_32 => Blank();
        internal static Bitmap Pause32 => Blank();
        internal static Bitmap Resume32 => Blank();
        internal static Bitmap Stop32 => Blank();
        internal static Bitmap _false => Blank();
        internal static Bitmap _true => Blank();
        internal static Bitmap add_file_24 => Blank();
        internal static Bitmap arrow => Blank();
        internal static Bitmap badge_2_xxl => Blank();
        internal static Bitmap channel_mosaic_xxl => Blank();
        internal static Bitmap chat_xxl => Blank();
        internal static Bitmap contacts_xxl => Blank();
        internal static Bitmap excel_3_xxl => Blank();
        internal static Bitmap filter_xxl => Blank();
        /// <summary>
        /// The size is 32 by 32 whatever the name suggests, so folder24 and open_in_browser_xxl16
        /// are not 24 or 16 pixels wide.
        /// </summary>
        internal static Bitmap folder24 => Blank();
        internal static Bitmap google_groups_xxl => Blank();
        internal static Bitmap low_importance_xxl => Blank();
        internal static Bitmap open_in_browser_xxl16 => Blank();
        internal static Bitmap play_xxl32 => Blank();
        internal static Bitmap pngwing24 => Blank();
        internal static Bitmap refresh_xxl => Blank();
        internal static Bitmap repeat_xxl => Blank();
        internal static Bitmap save_xxl24 => Blank();
        internal static Bitmap settings_11_xxl => Blank();
        internal static Bitmap x_mark_2_xxl => Blank();
        internal static Bitmap x_mark_3_xxl => Blank();
    }
}
