using System;  
using System.Windows.Forms;  
using System.Drawing;  
using System.Windows.Forms.Design;

namespace Utils  
{  
    /// <summary>
    /// Class for various form utilities (mostly for positioning them).
    /// </summary>
    public static class FormUtils
    {

        /// <summary>
        /// Check if a form (rectangle) is visible in one of the available screens.
        /// </summary>
        public static bool CheckInVisibleScreen(System.Drawing.Rectangle formBounds)
        {
            // One overlapping pixel with any screen is enough, so a form mostly off-screen still
            // counts as visible.
            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (screen.Bounds.IntersectsWith(formBounds))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check if a form (rectangle) is visible in one of the available screens.
        /// If not, return the primary screen.
        /// </summary>
        public static System.Drawing.Rectangle CheckFormBounds(System.Drawing.Rectangle formBounds)
        {
            // The fallback is the whole primary screen rectangle, not the form moved onto it, so
            // its size is the screen's.
            if (CheckInVisibleScreen(formBounds))
                return formBounds;
            else
                return System.Windows.Forms.Screen.PrimaryScreen.Bounds;
        }

        /// <summary>
        /// Center a child control on a parent control. If the parent is out of bounds (off-screen),
        /// take the primary screen as the parent.
        /// </summary>
        public static void CenterOnParentChecked(Control child, Control parent)
        {
            if (child != null)
            {
                // With no parent, the child is centred on the primary screen.
                System.Drawing.Rectangle parentBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                if (parent != null)
                {
                    parentBounds = CheckFormBounds(parent.Bounds);
                }
                // Example: parent at X 0 and 1920 wide, child 400 wide, gives X 760. A child
                // larger than the parent gets a negative offset and starts left of or above the
                // parent.
                child.Location = new System.Drawing.Point(
                    parentBounds.Location.X + (parentBounds.Width - child.Width) / 2,
                    parentBounds.Location.Y + (parentBounds.Height - child.Height) / 2);
            }
        }

        /// <summary>
        /// Center a child control on a parent control.
        /// </summary>
        public static void CenterOnParent(Control child, Control parent)
        {
            if (child != null && parent != null)
            {
                // Uses parent.Location as given, with no screen check, so the result is only on
                // screen if the parent is.
                child.Location = new System.Drawing.Point(
                    parent.Location.X + (parent.Width - child.Width) / 2,
                    parent.Location.Y + (parent.Height - child.Height) / 2);
            }
        }

        /// <summary>
        /// Center a child control on a parent control.
        /// </summary>
        public static void CenterOnParent(Control child, System.Drawing.Rectangle parentBounds)
        {
            if (child != null)
            {
                child.Location = new System.Drawing.Point(
                    parentBounds.Location.X + (parentBounds.Width - child.Width) / 2,
                    parentBounds.Location.Y + (parentBounds.Height - child.Height) / 2);
            }
        }

        /// <summary>
        /// Determine if form of a certain class is open.
        /// </summary>
        public static Form IsFormAlreadyOpen(Type FormType)
        {
            // Only an exact type match counts; a form of a derived class is not returned. The
            // first match wins, and null means none is open.
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.GetType() == FormType)
                    return openForm;
            }

            return null;
        }
    }
}  
