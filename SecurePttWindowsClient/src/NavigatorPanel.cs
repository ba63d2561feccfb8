/*
 * A small user control that shows one string from Items as its title and lets the user step
 * through the list with left and right arrow images, wrapping around at both ends. Both arrows
 * share one click handler. It tells them apart by control Name and calls SelectPrevious or
 * SelectNext. Those go through the SelectedIndex setter into SelectIndex, which updates the title
 * and raises SelectedIndexChanged only for an in-range index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    public partial class NavigatorPanel : UserControl
    {
        #region Fields

        /// <summary>
        /// The Items setter swaps this reference directly. Changing the list does not refresh the
        /// title until an index is set again.
        /// </summary>
        List<String> _items = new List<string>();
        /// <summary>
        /// This starts at 0 even when no item exists. SelectIndex sets it to -1 when given an
        /// out-of-range index.
        /// </summary>
        Int32 _selectedIndex;
        #endregion

        #region Properties

        [Category("Custom properties")]
        public Font TitleFont
        {
            get
            {
                return this.uxTitle.Font;
            }
            set
            {
                this.uxTitle.Font = value;
            }
        }
        [Category("Custom properties")]
        public Color TitleColor
        {
            get
            {
                return this.uxTitle.ForeColor;
            }
            set
            {
                this.uxTitle.ForeColor = value;
            }
        }
        [Category("Custom properties")]
        public List<String> Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }
        [Category("Custom properties")]
        [DefaultValue(0)]
        public Int32 SelectedIndex
        {
            get
            {
                return this._selectedIndex;
            }
            set
            {
                this.SelectIndex(value);
            }
        }
        #endregion

        #region Events1
        /// <summary>
        /// Inside this class the bare name EventHandler means this delegate. The designer code
        /// therefore names System.EventHandler in full for the arrow clicks.
        /// </summary>
        public delegate void EventHandler(Object sender, EventArgs e);
        [Category("Custom events")]
        public event EventHandler SelectedIndexChanged;
        public virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, e);
            }
        }
        #endregion

        #region Constructors

        public NavigatorPanel()
        {
            InitializeComponent();
            
        }

        #endregion

        #region Methods

        /// <summary>
        /// Any out-of-range index, including every index on an empty list, clears the title and
        /// stores -1 without raising the event. An in-range index raises SelectedIndexChanged even
        /// when it equals the current index.
        /// </summary>
        private void SelectIndex(Int32 index)
        {
            this.uxLeftArrow.Visible = true;
            this.uxRightArrow.Visible = true;
            if (index < 0 || index >= this._items.Count)
            {
                this.uxTitle.Text = String.Empty;
                this._selectedIndex = -1;
            }
            else
            {
                this.uxTitle.Text = this._items[index];
                this._selectedIndex = index;
                this.OnSelectedIndexChanged(new EventArgs());
            }
        }

        public void SelectNext()
        {
            // Example with 3 items: index 2 wraps to 0, and -1 moves to 0. With an empty list
            // Count - 1 is -1, so the result is 0, which SelectIndex then treats as out of range.
            this.SelectedIndex = (this.SelectedIndex < (this._items.Count - 1)) ? this.SelectedIndex + 1 : 0;
        }

        public void SelectPrevious()
        {
            // Example with 3 items: index 0 wraps to 2. Index -1 also goes to Count - 1, the last
            // item.
            this.SelectedIndex = (this.SelectedIndex > 0) ? this.SelectedIndex - 1 : this._items.Count - 1;
        }

        private void uxArrow_Click(object sender, System.EventArgs e)
        {
            const String LEFT = "uxLeftArrow", RIGHT = "uxRightArrow";
            switch (((Control)sender).Name)
            {
                case LEFT:
                    {
                        this.SelectPrevious();
                        break;
                    }
                case RIGHT:
                    {
                        this.SelectNext();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        #endregion

    }
}
