/*
 * Owner-drawn tree view that shows top-level group nodes holding item nodes, with multi-selection,
 * drag-and-drop between groups, text filtering, and saving and loading of group membership.
 * Selection is kept in two places at once: the Checked state of each Item and the _selectedItems
 * dictionary keyed by node Name, which SelectItem, DeselectAll and the mouse handlers update
 * together. While a filter is active, _unfiltered holds clones of the full tree and the visible
 * Nodes hold only flat clones of matching items. Methods that edit items read
 * _unfiltered.Nodes.Count to decide whether that snapshot must change too. Groups are keyed by a
 * GUID string in Name and shown by Text, so an item added before its group key exists lands at the
 * top level.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing.Imaging;

namespace SecurePttWindowsClient
{
    public class GroupableList : DbTreeView
    {
        #region ListWithGroups

        // group
        private bool _enableGroups;
        /// <summary>
        /// Group row fill colors: OnDrawNode paints a focused group with _selectedGroupColor and
        /// any other group with _groupColor.
        /// </summary>
        private Color _groupColor = Color.CornflowerBlue;
        private Color _selectedGroupColor = Color.RoyalBlue;

        /// <summary>
        /// Used both to measure and to draw group names and status text.
        /// </summary>
        private Font _groupFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
        private Color _groupTextColor = Color.White;
        /// <summary>
        /// Drawn only when it holds at least two images: index 0 for a collapsed group and index 1
        /// for an expanded one. With fewer images, neither the image nor the ready status is drawn.
        /// </summary>
        private ImageList _groupImageList = null;

        private ContextMenuStrip _groupsContextMenu;
        /// <summary>
        /// Base for generated group names; FindNewGroupName falls back to "NewGroup" when this is
        /// set to null or empty.
        /// </summary>
        private string _groupsDefaultName = "NewGroup";
        /// <summary>
        /// Text that LoadGroups gives the group keyed by _defaultGroupGUID, creating that group or
        /// renaming it.
        /// </summary>
        private string _defaultGroup = "General";
        /// <summary>
        /// Fixed key of the permanent group. MoveGroupItems sends items there when no valid target
        /// key is given, and AddItemToBelongGroup uses it for items that no saved group claims.
        /// </summary>
        private string _defaultGroupGUID = "C20320E6-B380-41e7-BEDC-E19C0B6717EC";
        /// <summary>
        /// Longest group name kept after a label edit; longer input is cut to this many characters
        /// before trimming.
        /// </summary>
        private int _groupMaximumNameLength = 64;

        /// <summary>
        /// Bits stored per group. Lock_DeleteRename blocks RenameSelectedGroup and RemoveGroup.
        /// Lock_DragDrop blocks drops into the group and moving its items out. Both locks sort a
        /// group above unlocked ones. Count_Total makes the status show only the item count instead
        /// of ready/total.
        /// </summary>
        [Flags]
        public enum GroupFlags : int
        {
            Lock_Free               = 0x0000,
            Lock_DeleteRename       = 0x0001,
            Lock_DragDrop           = 0x0002,
            Count_Total             = 0x0004,
            Count_ReadyTotal        = 0x0008,
        };

        public delegate void EventHandler(object sender, EventArgs e);

        [Category("List groups"), Description("Allow group items")]
        public bool EnableGroups { get { return _enableGroups; } set { _enableGroups = value; } }

        [Category("List groups"), Description("The color of the groups nodes")]
        public Color GroupColor { get { return _groupColor; } set { _groupColor = value; } }

        [Category("List groups"), Description("The color of the selected groups nodes")]
        public Color SelectedColor { get { return _selectedGroupColor; } set { _selectedGroupColor = value; } }

        [Category("List groups"), Description("The font of the groups nodes")]
        public Font GroupFont { get { return _groupFont; } set { _groupFont = value; } }

        [Category("List groups"), Description("The color of the groups text")]
        public Color GroupTextColor { get { return _groupTextColor; } set { _groupTextColor = value; } }

        [Category("List groups"), Description("The image to show on groups nodes")]
        public ImageList GroupImageList { get { return _groupImageList; } set { _groupImageList = value; } }

        [Category("List groups"), Description("The group context menu")]
        public ContextMenuStrip GroupsContextMenu { get { return _groupsContextMenu; } set { _groupsContextMenu = value; } }

        /// <summary>
        /// Localizable lets the designer store a separate value per UI culture.
        /// </summary>
        [Category("List groups"), Description("The new group default name"), Localizable(true)]
        public string GroupsDefaultName { get { return _groupsDefaultName; } set { _groupsDefaultName = value; } }

        [Category("List groups"), Description("Always existing group name"), Localizable(true)]
        public string PermanentGroupName { get { return _defaultGroup; } set { _defaultGroup = value; } }

        /// <summary>
        /// Selected items keyed by Item.Name, so a name can be selected only once. Values are the
        /// node instances that were checked.
        /// </summary>
        private Dictionary<string, Item> _selectedItems = new Dictionary<string, Item>();
        
        /// <summary>
        /// Incremented for each group that AddNewGroup or AddGroup creates and stored in its
        /// SortIndex1. The group-to-group branch of NodeSorter does not read it.
        /// </summary>
        private int _groupCreatedOrder = 0;

        private bool _showIsReadyStatus = false;
        [Category("List groups"), Description("Show number of 'IsReady' items in group name")]
        public bool ShowIsReadyStatus { get { return _showIsReadyStatus; } set { _showIsReadyStatus = value; } }

        /// <summary>
        /// Builds the suffix drawn to the right of a group's name, recounting ready children on
        /// every paint. Example: five items with three IsReady give "  (3/5)", or "  (5)" when
        /// Count_Total is set. The result is empty when ShowIsReadyStatus is off or group is null.
        /// </summary>
        private string GetGroupStatus(Item group)
        {
            if (_showIsReadyStatus == false || group == null)
            {
                return "";
            }

            String status;
            int readynow = 0;
            foreach (Item item in group.Nodes)
            {
                if (item.IsReady)
                {
                    readynow++;
                }
            }
            if ((group.GroupFlags & GroupFlags.Count_Total) == GroupFlags.Count_Total)
            {
                status = String.Format("  ({0})", group.Nodes.Count);
            }
            else
            {
                status = String.Format("  ({0}/{1})", readynow, group.Nodes.Count);
            }

            return status;
        }

        /// <summary>
        /// Stored group layout: SaveGroups fills and stores it, LoadGroups loads it and creates
        /// groups from it, and AddItemToBelongGroup asks it which group key an item name belongs
        /// to.
        /// </summary>
        private GroupList _grouplist = new GroupList();

        // items
        private ContextMenuStrip _itemsContextMenu;

        /// <summary>
        /// Used both to measure and to draw item text.
        /// </summary>
        private Font _itemFont = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular);
        private Color _itemTextColor = Color.Black;
        private Color _selectedItemColor = Color.LightSteelBlue;

        /// <summary>
        /// Check images: index 0 unchecked, 1 checked, 2 for a Checked value of null. The width of
        /// these images also marks the click zone at the left of an item row in OnNodeMouseClick.
        /// </summary>
        private ImageList _imageListChecked;
        private ImageList _imageList1;
        private ImageList _imageList2;
        private ImageList _imageList3;

        /// <summary>
        /// Gray copies made once in OnCreateControl from the matching lists and drawn only while
        /// the control is disabled. A list assigned after the control is created gets no gray copy,
        /// so its images are not drawn while disabled.
        /// </summary>
        private ImageList _imageListCheckedGrayed;
        private ImageList _imageList1Grayed;
        private ImageList _imageList2Grayed;
        private ImageList _imageList3Grayed;

        /// <summary>
        /// Anchor for Shift range selection: the last item clicked without Shift in SingleClick
        /// mode. SortList scrolls it back into view.
        /// </summary>
        private Item SelectedItem = null;

        [Category("List items"), Description("The items context menu")]
        public ContextMenuStrip ItemsContextMenu { get { return _itemsContextMenu; } set { _itemsContextMenu = value; } }


        [Category("List items"), Description("The font of the items nodes")]
        public Font ItemFont { get { return _itemFont; } set { _itemFont = value; } }

        [Category("List items"), Description("The color of the items text")]
        public Color ItemTextColor { get { return _itemTextColor; } set { _itemTextColor = value; } }

        /// <summary>
        /// Background of the focused item row, painted only in DoubleClick mode.
        /// </summary>
        [Category("List items"), Description("The color of the items text")]
        public Color SelectedItemColor { get { return _selectedItemColor; } set { _selectedItemColor = value; } }

        [Category("List items"), Description("ImageList checked collection")]
        public ImageList ImageListChecked { get { return _imageListChecked; } set { _imageListChecked = value; } }

        [Category("List items"), Description("ImageList collection 1")]
        public ImageList ImageList1 { get { return _imageList1; } set { _imageList1 = value; } }

        [Category("List items"), Description("ImageList collection 2")]
        public ImageList ImageList2 { get { return _imageList2; } set { _imageList2 = value; } }

        [Category("List items"), Description("ImageList collection 3")]
        public ImageList ImageList3 { get { return _imageList3; } set { _imageList3 = value; } }

        #region ListSelection

        // selection
        [Category("List items"), Description("Selected items collection")]
        public Item[] SelectedItems
        {
            get
            {
                // Copies the dictionary values into a new array, so callers can change the
                // selection while holding the result. The order follows the dictionary's
                // enumeration, not the tree.
                Item[] selectedItems = new Item[_selectedItems.Count];
                _selectedItems.Values.CopyTo(selectedItems, 0);
                return selectedItems;
            }
        }

        [
        Category("Property Changed"),
        Description("Selected items collection changed"),
        ]
        public event EventHandler SelectedIndexChanged;
        /// <summary>
        /// SelectedIndexChanged Internal Method.
        /// </summary>
        public virtual void OnSelectedIndexChanged(EventArgs e)
        {
            // Raised by the mouse handlers, range selection, UpdateItem, ClearAll and
            // DeselectAll(true). SelectItem and ToggleSelectItem do not raise it on their own.
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// SingleClick toggles an item's check on a left click. DoubleClick toggles it on a double
        /// click or on a click in the check-image zone, and draws a highlight behind the focused
        /// item row.
        /// </summary>
        public enum SelectingMode
        {
            SingleClick,
            DoubleClick,
        };

        private SelectingMode _selectingMode = SelectingMode.SingleClick;

        [Category("List items"), Description("Selection Mode")]
        public SelectingMode UsedSelectingMode { get { return _selectingMode; } set { _selectingMode = value; } }

        #endregion ListSelection

        #region ListIcons

        // item image left clicked event
        public delegate void ItemImageClickEventHandler(object sender, TreeNodeMouseClickEventArgs e);

        [Category("Image clicked"), Description("User click on node image")]
        public event ItemImageClickEventHandler ItemImageClicked;
        /// <summary>
        /// Called from OnNodeMouseClick in SingleClick mode, after the item was toggled, when a
        /// left click without Shift lands within ImageList3's image width of the control's right
        /// edge.
        /// </summary>
        public virtual void OnItemImageClicked(TreeNodeMouseClickEventArgs e)
        {
            if (ItemImageClicked != null)
                ItemImageClicked(this, e);
        }
        #endregion ListIcons

        #endregion ListWithGroups

        #region TreeList Implementation

        /// <summary>
        /// Sets up drawing and sorting, then calls the Bind hook, which OnCreateControl calls
        /// again.
        /// </summary>
        public GroupableList()
        {
            InitializeComponent();
            Bind();
        }

        /// <summary>
        /// Node type for both groups and items, told apart by ItemType. The drawing and click
        /// handlers skip nodes that are not Item.
        /// </summary>
        public class Item : TreeNode
        {
            /// <summary>
            /// Expansion wanted for a group. Clone records an expanded node here, and ExpandGroups
            /// expands every top-level node that has it set.
            /// </summary>
            public bool ExpandGroup = false; // for Groups only

            /// <summary>
            /// Defaults to Group. AddItem, ReplaceItem and UpdateItem set it to Item, so an Item
            /// built with the full constructor counts as a group until one of them adds it.
            /// </summary>
            public ItemType ItemType = ItemType.Group;
            public GroupFlags GroupFlags = GroupFlags.Lock_Free;

            /// <summary>
            /// Sort keys for items: NodeSorter orders items by SortIndex1, then SortIndex2, then
            /// Text, smallest first.
            /// </summary>
            public int SortIndex1 = 0;
            public int SortIndex2 = 0;
            /// <summary>
            /// ImageIndex1 picks the image from ImageList1 drawn after the check image. ImageIndex3
            /// picks the right-aligned image from ImageList3, where 0 draws nothing.
            /// </summary>
            public int ImageIndex1 = 0;
            public int ImageIndex2 = 0;
            public int ImageIndex3 = 0;
            /// <summary>
            /// Counted by GetGroupStatus for the ready part of a group's status.
            /// </summary>
            public bool IsReady = false;

            private bool? _checked = false;
            /// <summary>
            /// Three states: true and false draw check images 1 and 0, and null draws image 2.
            /// ToggleSelectItem leaves a null value alone, so clicks cannot toggle such an item.
            /// </summary>
            public new bool? Checked
            {
                get
                {
                    return _checked;
                }
                set
                {
                    base.Checked = (Checked.HasValue && Checked.Value == true) ? true : false;
                    _checked = value;
                }
            }

            public Item()
            {
                Checked = false;
            }

            public Item(string name, string text, int sortIndex1, int sortIndex2, int imageIndex1, int imageIndex2, int imageIndex3, bool isReady)
            {
                Name = name;
                Text = text;
                Checked = false;

                SortIndex1 = sortIndex1;
                SortIndex2 = sortIndex2;

                ImageIndex1 = imageIndex1;
                ImageIndex2 = imageIndex2;
                ImageIndex3 = imageIndex3;

                IsReady = isReady;
            }

            /// <summary>
            /// base.Clone builds a node of the same runtime type and clones the child nodes through
            /// their own Clone, so the cast holds and children keep their fields. This method then
            /// copies the fields TreeNode does not know. ExpandGroup takes IsExpanded so that a
            /// group that was open stays open after FilterItems rebuilds the tree from clones and
            /// calls ExpandGroups.
            /// </summary>
            public override object Clone()
            {
                Item node = (Item)base.Clone();

                node.Checked = Checked;
                node.ItemType = ItemType;
                node.ExpandGroup = IsExpanded || ExpandGroup;

                node.GroupFlags = GroupFlags;

                node.SortIndex1 = SortIndex1;
                node.SortIndex2 = SortIndex2;

                node.ImageIndex1 = ImageIndex1;
                node.ImageIndex2 = ImageIndex2;
                node.ImageIndex3 = ImageIndex3;

                node.IsReady = IsReady;

                return node;
            }
        }

        public enum ItemType { Group, Item };

        /// <summary>
        /// Snapshot holder for filtering. While a filter is active, its Nodes hold clones of the
        /// whole unfiltered tree; otherwise it is empty. A Count above zero is what the methods
        /// read as "filtered", so filtering an empty list leaves the list looking unfiltered.
        /// </summary>
        public TreeNode _unfiltered = new TreeNode();

        /// <summary>
        /// Comparer set as TreeViewNodeSorter. Two groups are ordered by their locks, then by Text.
        /// Any other pair, including a group beside a top-level item, is ordered by SortIndex1,
        /// SortIndex2 and Text. Nodes that are not Item compare as equal.
        /// </summary>
        private class NodeSorter : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                int res;

                Item itemX = x as Item;
                Item itemY = y as Item;

                if (itemX == null || itemY == null)
                    return 0;

                if (itemX.ItemType == ItemType.Group && itemY.ItemType == ItemType.Group)
                {
                    // groups locked for drag and drop are top
                    res = ((int)itemY.GroupFlags & (int)GroupFlags.Lock_DragDrop) - ((int)itemX.GroupFlags & (int)GroupFlags.Lock_DragDrop);
                    // Example: X has Lock_DragDrop (2) and Y has none, so res = 0 - 2 = -2 and X
                    // sorts first. The same subtraction on bit 1 then puts rename-locked groups
                    // ahead.
                    if (res != 0)
                    {
                        return res;
                    }

                    // then groups locked for delete and rename
                    res = ((int)itemY.GroupFlags & (int)GroupFlags.Lock_DeleteRename) - ((int)itemX.GroupFlags & (int)GroupFlags.Lock_DeleteRename);
                    if (res != 0)
                    {
                        return res;
                    }

                    // sort by text
                    return string.Compare(itemX.Text, itemY.Text);
                }

                // sort from top
                res = itemX.SortIndex1 - itemY.SortIndex1;
                if (res != 0)
                    return res;

                // sort from top
                res = itemX.SortIndex2 - itemY.SortIndex2;
                if (res != 0)
                    return res;

                // sort by text
                return string.Compare(itemX.Text, itemY.Text);
            }
        }

        /// <summary>
        /// Create Grayed ImageLists
        /// </summary>
        protected override void OnCreateControl()
        {
            // Gray copies are built only at run time and only once per list, because
            // CreateGrayedImageList does nothing when the gray list already exists.
            if (!DesignMode)
            {
                CreateGrayedImageList(_imageListChecked, ref _imageListCheckedGrayed);
                CreateGrayedImageList(_imageList1, ref _imageList1Grayed);
                CreateGrayedImageList(_imageList2, ref _imageList2Grayed);
                CreateGrayedImageList(_imageList3, ref _imageList3Grayed);
            }
            base.OnCreateControl();
            // Bind was already called from the constructor, so an override runs twice and must
            // tolerate that.
            Bind();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills grayedImageList through ref, but only when the source exists and no gray list was
        /// made yet. Images are converted in order, so indexes in both lists match.
        /// </summary>
        private void CreateGrayedImageList(ImageList imageList, ref ImageList grayedImageList)
        {
            if (imageList != null && grayedImageList == null)
            {
                grayedImageList = new ImageList();
                grayedImageList.ImageSize = imageList.ImageSize;

                foreach (Image image in imageList.Images)
                {
                    grayedImageList.Images.Add(MakeGrayscale(image));
                }
            }
        }

        /// <summary>
        /// Draws the image onto a new bitmap of the same size through a color matrix whose first
        /// three rows give R, G and B the weights 0.3, 0.59 and 0.11 for every output channel. Each
        /// pixel becomes its luminance, and alpha passes through unchanged. Example: pure red
        /// (255,0,0) becomes about (77,77,77).
        /// </summary>
        private static Image MakeGrayscale(Image original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
               new float[][]
              {
                new float[] {.3f, .3f, .3f, 0, 0},
                new float[] {.59f, .59f, .59f, 0, 0},
                new float[] {.11f, .11f, .11f, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
              });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
            g.Dispose();
            return newBitmap;

        }

        /// <summary>
        /// Places a box at the right edge of SpaceBounds minus Indent, centered vertically.
        /// Example: bounds at (0,10) of 200x18 and a 16x16 image with indent 4 give (180,11).
        /// </summary>
        private Point AllignRight(Rectangle SpaceBounds, Size ComponentSize, int Indent)
        {
            return new Point((SpaceBounds.Right - ComponentSize.Width) - Indent, SpaceBounds.Y + ((SpaceBounds.Height - ComponentSize.Height) / 2));
        }

        /// <summary>
        /// Truncates the measured text size to whole pixels before aligning.
        /// </summary>
        private Point AllignRight(Rectangle SpaceBounds, SizeF TextSize, int Indent)
        {
            Size size = new Size((int)TextSize.Width, (int)TextSize.Height);
            return AllignRight(SpaceBounds, size, Indent);
        }

        /// <summary>
        /// Left edge plus Indent, centered vertically. OnDrawNode passes the widths of the images
        /// already placed as Indent, so columns line up left to right.
        /// </summary>
        private Point AllignLeft(Rectangle SpaceBounds, Size ComponentSize, int Indent)
        {
            return new Point(SpaceBounds.Left + Indent, SpaceBounds.Y + ((SpaceBounds.Height - ComponentSize.Height) / 2));
        }

        private Point AllignLeft(Rectangle SpaceBounds, SizeF TextSize, int Indent)
        {
            Size size = new Size((int)TextSize.Width, (int)TextSize.Height);
            return AllignLeft(SpaceBounds, size, Indent);
        }

        /// <summary>
        /// Text box for a group name: it starts Indent pixels in and is SpaceBounds.Width minus
        /// rightIndent wide. With 24 and 50 it therefore ends 26 pixels short of the right edge.
        /// Its height is the text height.
        /// </summary>
        private Rectangle AllignLeftRect(Rectangle SpaceBounds, SizeF TextSize, int Indent, int rightIndent)
        {
            Size size = new Size((int)TextSize.Width, (int)TextSize.Height);
            Point p = new Point(SpaceBounds.Left + Indent, SpaceBounds.Y + ((SpaceBounds.Height - size.Height) / 2));
            Size s = new Size(SpaceBounds.Width - rightIndent, (int)TextSize.Height);
            return new Rectangle(p, s);
        }

        /// <summary>
        /// With OwnerDrawAll, every row is painted here. Groups get a filled bar, the expand image
        /// and status on the right, and the name. Items get, left to right, the check image,
        /// ImageList1's image, the text up to ImageList3's image, and that image. Rows with empty
        /// bounds and nodes that are not Item are not drawn.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Point p;

            Rectangle bounds = e.Bounds;

            if (bounds.Size == new Size(0, 0))
                return;

            Item node = e.Node as Item;

            if (node == null)
                return;

            if (node.ItemType == ItemType.Group)
            {
                if (e.Node.IsSelected)
                {
                    // Inflating by -1 vertically leaves a one-pixel gap above and below, which
                    // separates adjacent group bars.
                    e.Graphics.FillRectangle(new SolidBrush(_selectedGroupColor), Rectangle.Inflate(e.Bounds, 0, -1));
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(_groupColor), Rectangle.Inflate(e.Bounds, 0, -1));
                }

                // show image
                if (_groupImageList != null && _groupImageList.Images.Count > 1)
                {
                    // collapsed / expanded
                    if (e.Node.IsExpanded)
                    {
                        e.Graphics.DrawImage(_groupImageList.Images[1], AllignRight(e.Bounds, _groupImageList.ImageSize, 4));
                    }
                    else
                    {
                        e.Graphics.DrawImage(_groupImageList.Images[0], AllignRight(e.Bounds, _groupImageList.ImageSize, 4));
                    }

                    // print status
                    String strStatus = GetGroupStatus(node);
                    // The status ends left of the image, with its right edge at the row's right
                    // minus the image width plus 12.
                    p = AllignRight(e.Bounds, e.Graphics.MeasureString(strStatus, _groupFont), _groupImageList.ImageSize.Width+12);
                    e.Graphics.DrawString(strStatus, _groupFont, new SolidBrush(_groupTextColor), p);
                }

                // The name starts 24 pixels in and stops 26 pixels before the right edge, leaving
                // room for the status and image.
                Rectangle rectGroup = AllignLeftRect(e.Bounds, e.Graphics.MeasureString(node.Text, _groupFont), 24, 50);
                e.Graphics.DrawString(node.Text, _groupFont, new SolidBrush(_groupTextColor), rectGroup);
            }
            else
            {
                // imagesWidth adds up the widths of the image columns present, so each later
                // column and the text start just after them. A missing list adds no width.
                int imagesWidth = 0;
                Point pImageListChecked, pImageList1, pStringLocation, pImageList3;

                // draw Check box
                if (_imageListChecked != null)
                {
                    pImageListChecked = AllignLeft(e.Bounds, _imageListChecked.ImageSize, imagesWidth);
                    imagesWidth += _imageListChecked.ImageSize.Width;
                }
                else
                {
                    // Placeholder when no check list is set; every check-image draw below tests
                    // the list first, so nothing is drawn here.
                    pImageListChecked = new Point(imagesWidth, 0);
                }

                // draw Image 1
                if (_imageList1 != null)
                {
                    pImageList1 = AllignLeft(e.Bounds, _imageList1.ImageSize, imagesWidth);
                    imagesWidth += _imageList1.ImageSize.Width;
                }
                else
                {
                    pImageList1 = new Point(imagesWidth, 0);
                }

                pStringLocation = AllignLeft(e.Bounds, e.Graphics.MeasureString(node.Text, _itemFont), imagesWidth);

                if (_imageList3 != null)
                {
                    pImageList3 = AllignRight(e.Bounds, _imageList3.ImageSize, 0);
                }
                else
                {
                    // With no ImageList3, the text limit is bounds.Width, so textMaxWidth becomes
                    // that width minus the text's X.
                    pImageList3 = new Point(bounds.Width, 0);
                }

                // Width left for the text between its start and ImageList3's image. Example: a
                // 200-pixel row at X 0 with 16-pixel check, image 1 and image 3 columns starts the
                // text at 32 and image 3 at 184, leaving 152.
                int textMaxWidth = pImageList3.X - pStringLocation.X;
                Rectangle strRect = new Rectangle(pStringLocation, new Size(textMaxWidth, (int) e.Graphics.MeasureString(node.Text, _itemFont).Height));

                // Only DoubleClick mode paints a selection background; in SingleClick mode the
                // check image alone shows selection.
                if (_selectingMode == SelectingMode.DoubleClick)
                {
                    if (e.Node.IsSelected)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(_selectedItemColor), e.Bounds);
                    }
                }

                // draw Check box
                if (node.Checked == true)
                {
                    // The checked and unchecked images need at least two entries, and the null
                    // image at index 2 needs three. While disabled with no gray copy, no check
                    // image is drawn.
                    if (_imageListChecked != null && _imageListChecked.Images.Count > 1)
                    {
                        if (Enabled)
                        {
                            _imageListChecked.Draw(e.Graphics, pImageListChecked, 1);
                        }
                        else if (_imageListCheckedGrayed != null)
                        {
                            _imageListCheckedGrayed.Draw(e.Graphics, pImageListChecked, 1);
                        }
                    }
                }
                else if (node.Checked == false)
                {
                    if (_imageListChecked != null && _imageListChecked.Images.Count > 1)
                    {
                        if (Enabled)
                        {
                            _imageListChecked.Draw(e.Graphics, pImageListChecked, 0);
                        }
                        else if (_imageListCheckedGrayed != null)
                        {
                            _imageListCheckedGrayed.Draw(e.Graphics, pImageListChecked, 0);
                        }
                    }
                }
                else if (node.Checked == null)
                {
                    if (_imageListChecked != null && _imageListChecked.Images.Count > 2)
                    {
                        if (Enabled)
                        {
                            _imageListChecked.Draw(e.Graphics, pImageListChecked, 2);
                        }
                        else if (_imageListCheckedGrayed != null)
                        {
                            _imageListCheckedGrayed.Draw(e.Graphics, pImageListChecked, 2);
                        }
                    }
                }

                // draw Image 1
                if (_imageList1 != null && node.ImageIndex1 < _imageList1.Images.Count)
                {
                    // Image 1 is drawn when ImageIndex1 is below the image count, from the gray
                    // copy when the control is disabled.
                    if (Enabled)
                    {
                        _imageList1.Draw(e.Graphics, pImageList1, node.ImageIndex1);
                    }
                    else if (_imageList1Grayed != null)
                    {
                        _imageList1Grayed.Draw(e.Graphics, pImageList1, node.ImageIndex1);
                    }
                }

                // Disabled text is drawn in gray. EndEllipsis cuts text that does not fit strRect.
                if (this.Enabled)
                {
                    TextRenderer.DrawText(e.Graphics, node.Text, _itemFont, strRect, _itemTextColor, Color.Transparent, TextFormatFlags.EndEllipsis);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, node.Text, _itemFont, strRect, Color.Gray, Color.Transparent, TextFormatFlags.EndEllipsis);
                }

                // draw Image 3
                if (_imageList3 != null && node.ImageIndex3 < _imageList3.Images.Count && node.ImageIndex3 > 0)
                {
                    // Image 3 needs an index above zero, so index 0 means no trailing image.
                    if (Enabled)
                    {
                        _imageList3.Draw(e.Graphics, pImageList3, node.ImageIndex3);
                    }
                    else
                    {
                        if (_imageList3Grayed != null)
                        {
                            _imageList3Grayed.Draw(e.Graphics, pImageList3, node.ImageIndex3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips selection through SelectItem, so the dictionary follows. Items whose Checked is
        /// null are left unchanged. No event is raised; callers raise SelectedIndexChanged
        /// themselves.
        /// </summary>
        public void ToggleSelectItem(Item item)
        {
            if (item.Checked != null)
                if (item.Checked == true)
                    SelectItem(item, false);
                else
                    SelectItem(item, true);
        }
        /// <summary>
        /// Sets the check and keeps _selectedItems in step: selecting adds the item under item.Name
        /// unless that name is already there, and deselecting removes it. Selecting leaves the
        /// filter snapshot alone, because FilterItems re-checks every selected name when the filter
        /// is cleared.
        /// </summary>
        public void SelectItem(Item item, bool selected)
        {
            item.Checked = selected;
            if (selected)
            {
                if (!_selectedItems.ContainsKey(item.Name))
                    _selectedItems.Add(item.Name, item);
            }
            else
            {
                if (_selectedItems.ContainsKey(item.Name))
                    _selectedItems.Remove(item.Name);

                // While filtered, the snapshot's copy is unchecked too, as in DeselectAll, so that
                // clearing the filter does not check it again.
                TreeNode[] nodes = _unfiltered.Nodes.Find(item.Name, true);
                if (nodes.Length > 0)
                {
                    ((Item)nodes[0]).Checked = false;
                }
            }
        }

        /// <summary>
        /// Takes the same path as a left click at client point (0,0), which lies in the check-image
        /// zone. When a check list is set, either mode toggles the item without clearing other
        /// selections. The live ModifierKeys still apply, so a held Shift turns the call into a
        /// range selection.
        /// </summary>
        public void PerformClickOnItem(Item item)
        {
            OnNodeMouseClick(new TreeNodeMouseClickEventArgs(item, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// In DoubleClick mode, a double click toggles the item and moves focus to it. The base
        /// handler, which raises NodeMouseDoubleClick, runs only for items.
        /// </summary>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            Item item = e.Node as Item;
            if (item == null)
                return;

            if (_selectingMode == SelectingMode.DoubleClick)
            {
                ToggleSelectItem(item);
                SelectedNode = e.Node;

                OnSelectedIndexChanged(new EventArgs());
            }

            if (item.ItemType != ItemType.Group)
            {
                base.OnNodeMouseDoubleClick(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono opens a node's menu on the right press, before NodeMouseClick selects the node
            // the menu is for (its Opened handlers read the selection): the press selects it first.
            TreeNode node = GetNodeAt(e.Location);
            // Only right presses on nodes with their own ContextMenuStrip are handled early.
            // Groups and items receive the list's menus from AddNewGroup, AddGroup and AddItem
            // when those menus are set.
            if (e.Button == MouseButtons.Right && node != null && node.ContextMenuStrip != null)
                OnNodeMouseClick(new TreeNodeMouseClickEventArgs(node, e.Button, 1, e.X, e.Y));
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A group click clears all item selections and focuses the group, and a left click also
        /// toggles its expansion. Item clicks depend on the selecting mode. The base handler, which
        /// raises NodeMouseClick, runs at the end on every path except a Shift left click in
        /// SingleClick mode, which returns early.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            Item item = e.Node as Item;

            if (item == null)
                return;

            switch (item.ItemType)
            {
                case ItemType.Group:
                    // Do not select item when group is clicked!
                    DeselectAll(true);

                    if (e.Button == MouseButtons.Left)
                    {
                        e.Node.Toggle();
                    }

                    SelectedNode = e.Node;

                    break;
                case ItemType.Item:
                    // In DoubleClick mode, a single click toggles only when it lands left of the
                    // check image width, measured from the control's left edge. Any other click
                    // just moves focus.
                    if (_selectingMode == SelectingMode.DoubleClick)
                    {
                        if (ImageListChecked != null)
                        {
                            if (e.Location.X < ImageListChecked.ImageSize.Width)
                            {
                                ToggleSelectItem(item);
                                OnSelectedIndexChanged(new EventArgs());
                            }
                        }

                        SelectedNode = e.Node;
                    }
                    else
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                // Range selection needs an anchor in the same group. Example: an
                                // anchor at index 2 and a click at index 5 give direction 3, which
                                // selects 2, 3, 4 and 5. The anchor is not moved, so further Shift
                                // clicks resize the range from it. With no anchor, or an anchor in
                                // another group, the click does nothing.
                                if (SelectedItem != null && SelectedItem.Parent == item.Parent)
                                {
                                    // Clearing first makes the range replace the old selection,
                                    // and one event is raised after the whole range is set.
                                    DeselectAll(false);
                                    int direction = item.Index - SelectedItem.Index;
                                    Item fromTo = SelectedItem;

                                    SelectItem(fromTo, true);

                                    while (direction != 0 && fromTo != null)
                                    {
                                        if (direction > 0)
                                        {
                                            fromTo = (Item)fromTo.NextNode;
                                            direction--;
                                        }
                                        else
                                        {
                                            fromTo = (Item)fromTo.PrevNode;
                                            direction++;
                                        }

                                        SelectItem(fromTo, true);
                                    }

                                    OnSelectedIndexChanged(new EventArgs());
                                }
                                return;
                            }
                            else
                            {
                                // A plain click right of the check zone makes the item the only
                                // selection, while a click on the check image or a Ctrl click adds
                                // or removes it. DeselectAll unchecks the item before the toggle,
                                // so a plain click on a selected item leaves it selected alone.
                                // With no check list, no click clears other selections.
                                if (ImageListChecked != null)
                                {
                                    if (e.Location.X > ImageListChecked.ImageSize.Width && (ModifierKeys & Keys.Control) != Keys.Control)
                                    {
                                        DeselectAll(false);
                                    }
                                }

                                ToggleSelectItem(item);

                                SelectedNode = e.Node;

                                OnSelectedIndexChanged(new EventArgs());

                                // The test uses the control's full width, so it fires for clicks
                                // within ImageList3's image width of the control's right edge.
                                if (ItemImageClicked != null && ImageList3 != null)
                                {
                                    if (e.Location.X > Width - ImageList3.ImageSize.Width)
                                    {
                                        OnItemImageClicked(e);
                                    }
                                }
                            }
                        }
                        else
                            if (e.Button == MouseButtons.Right)
                            {
                                // A right click adds the item without clearing others, so a
                                // context menu acts on the current selection plus this item.
                                SelectItem(item, true);

                                SelectedNode = e.Node;

                                OnSelectedIndexChanged(new EventArgs());
                            }

                        // Any non-Shift click in SingleClick mode sets the anchor for the next
                        // range selection.
                        SelectedItem = item;
                    }
                    break;
            }
            base.OnNodeMouseClick(e);
        }

        /// <summary>
        /// Closes editing opened by RenameSelectedGroup or AddNewGroup and applies a cleaned name.
        /// A null Label means the edit was cancelled, and Text is kept. Otherwise the label is cut
        /// to _groupMaximumNameLength and trimmed. If it is then empty or already used by a group,
        /// a generated name replaces it. CancelEdit stops the control from writing the raw label
        /// over that Text. Example: "  Team  " becomes "Team", or "NewGroup 1" if "Team" and
        /// "NewGroup" already exist.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            LabelEdit = false;

            Item item = e.Node as Item;

            if (item == null)
                return;

            if (e.Label != null && e.Label != item.Name)
            {
                string newText = e.Label;
                if (newText.Length > _groupMaximumNameLength)
                {
                    newText = newText.Remove(_groupMaximumNameLength);
                }
                newText = newText.Trim();
                if (newText.Length == 0 || ContainsGroupName(newText))
                {
                    FindNewGroupName(ref newText);
                }
                item.Text = newText;
                e.CancelEdit = true;

            }

            // Sorting again is needed because a renamed group may move among groups of the same
            // lock level.
            SortList();
        }

        /// <summary>
        /// Dragging works only when groups are enabled. An unchecked item first becomes the only
        /// selection, so the drag carries it. Every selected item is then dragged as an Item[] for
        /// a Move. A group drag carries whatever is selected, and no drag starts when the selection
        /// is empty.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            if (EnableGroups == false)
                return;

            Item item = (Item)e.Item;

            if (item.ItemType == ItemType.Item)
            {
                if (item.Checked == false)
                {
                    DeselectAll(false);
                    SelectItem(item, true);
                    OnSelectedIndexChanged(new EventArgs());
                }
            }

            Item[] selectedItems = (Item[])SelectedItems.Clone();

            if (selectedItems.Length > 0)
            {
                DoDragDrop(selectedItems, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Drags from another control go to the base handler. Within this list, hovering scrolls a
        /// neighbour into view: the next node when e.Y is past Bounds.Bottom minus 10, the previous
        /// one otherwise. It also focuses the group under the cursor, or the top-level node itself,
        /// to show the drop target.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            // Check data
            Item[] draggedItems = (Item[])e.Data.GetData(typeof(Item[]));
            if (draggedItems != null && draggedItems[0] != null)
            {
                if (draggedItems[0].TreeView != this)
                {
                    base.OnDragOver(e);
                    return;
                }
            }

            Point targetPoint = this.PointToClient(new Point(e.X, e.Y));

            Item targetNode = (Item)GetNodeAt(targetPoint);

            if (targetNode != null)
            {
                if (e.Y > Bounds.Bottom - 10)
                {
                    if (targetNode.NextNode != null)
                    {
                        targetNode.NextNode.EnsureVisible();
                    }
                    else if (targetNode.Parent != null && targetNode.Parent.NextNode != null)
                    {
                        targetNode.Parent.NextNode.EnsureVisible();
                    }
                }
                else
                {
                    if (targetNode.PrevNode != null)
                    {
                        targetNode.PrevNode.EnsureVisible();
                    }
                    else if (targetNode.Parent != null && targetNode.Parent.PrevNode != null)
                    {
                        targetNode.Parent.PrevNode.EnsureVisible();
                    }
                }

                Item target = (Item)targetNode.Parent;

                if (target == null)
                    target = targetNode;

                if (target.IsSelected == false)
                    SelectedNode = target;
            }
        }


        /// <summary>
        /// Move is offered only for data holding an Item[]; drags from another control go to the
        /// base handler.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // Check data
            Item[] draggedItems = (Item[])e.Data.GetData(typeof(Item[]));
            if (draggedItems != null && draggedItems[0] != null)
            {
                if (draggedItems[0].TreeView != this)
                {
                    base.OnDragEnter(e);
                    return;
                }
            }
            if (e.Data.GetDataPresent(typeof(Item[])))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Moves dropped items into the group under the cursor: the parent of an item there, or the
        /// node itself when it is a top-level group. Drops onto top-level items or onto a
        /// drag-locked group do nothing. An item moves only if its current group is not drag-locked
        /// and it is not already in the target. The same node instances move, so they keep their
        /// checks and dictionary entries.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // Check data
            Item[] draggedItems = (Item[])e.Data.GetData(typeof(Item[]));
            if (draggedItems != null && draggedItems[0] != null)
            {
                if (draggedItems[0].TreeView != this)
                {
                    base.OnDragDrop(e);
                    return;
                }
            }

            Point targetPoint = this.PointToClient(new Point(e.X, e.Y));

            Item targetNode = (Item)GetNodeAt(targetPoint);

            // Data that holds no items, or a drop below the last node, moves nothing.
            if (draggedItems == null || targetNode == null)
            {
                return;
            }

            Item target = (Item)targetNode.Parent;

            if (target == null && targetNode.ItemType == ItemType.Group)
            {
                target = (Item)GetNodeAt(targetPoint);
            }

            // droped to group?
            if (target == null || target.ItemType != ItemType.Group)
            {
                return;
            }

            // drop is not allowed
            if ((target.GroupFlags & GroupFlags.Lock_DragDrop) == GroupFlags.Lock_DragDrop)
            {
                return;
            }

            foreach (Item currentItem in draggedItems)
            {
                // item is movable
                if (currentItem.Parent == null || (((Item)currentItem.Parent).GroupFlags & GroupFlags.Lock_DragDrop) != GroupFlags.Lock_DragDrop)
                {
                    // move item to other group
                    if (currentItem.Parent != target && currentItem != target && e.Effect == DragDropEffects.Move)
                    {
                        // Remove comes first, because a node that is still in one collection
                        // cannot be added to another.
                        currentItem.Remove();
                        target.Nodes.Add(currentItem);
                    }
                }
            }
            
            // Expanded so the moved items are visible.
            target.Expand();
        }

        /// <summary>
        /// Empty hook for subclasses, called from the constructor and again from OnCreateControl.
        /// </summary>
        protected virtual void Bind()
        {
        }

        #endregion TreeList Implementation

        #region TreeList Methods

        /// <summary>
        /// No lines or plus/minus glyphs are shown, because OnDrawNode draws every row itself. Rows
        /// are 18 pixels high, and NodeSorter orders nodes whenever the tree sorts.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ShowLines = false;
            this.ShowRootLines = false;
            this.ShowPlusMinus = false;

            this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            this.ItemHeight = 18;
            this.TreeViewNodeSorter = new NodeSorter();

            this.Nodes.Clear();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control contain such a group name
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <returns>True containt, false not contain</returns>
        private bool ContainsGroupName(String groupName) {
            // Compares the Text of top-level groups only, exactly and case-sensitively, so "Team"
            // and "team" count as different names. Group keys are not looked at.
            foreach (Item node in Nodes)
            {
                if (node.ItemType == ItemType.Group)
                {
                    if (node.Text == groupName)
                    {
                        return true;	
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Find new group name
        /// </summary>
        /// <param name="groupName">Unique name</param>
        private void FindNewGroupName(ref String groupName) {
            // The incoming value is ignored. It is replaced by the default name, then by "Name 1",
            // "Name 2" and so on, until no top-level group uses it. Example: with "NewGroup" and
            // "NewGroup 1" taken, the result is "NewGroup 2".
            string newGroupDefaultName;
            if (string.IsNullOrEmpty(_groupsDefaultName))
            {
                newGroupDefaultName = "NewGroup";
            }
            else
            {
                newGroupDefaultName = _groupsDefaultName;
            }
            groupName = newGroupDefaultName;

            int counter = 1;
            while (ContainsGroupName(groupName))
            {
                groupName = string.Format("{0} {1}", newGroupDefaultName, counter++);
            }
        }

        /// <summary>
        /// Rename group action
        /// </summary>
        public void RenameSelectedGroup()
        {
            // SelectedNode must be an Item. A rename-locked group is never put into edit mode.
            if ((((Item)SelectedNode).GroupFlags & GroupFlags.Lock_DeleteRename) == GroupFlags.Lock_DeleteRename)
                return;

            // LabelEdit is enabled just for this edit; OnAfterLabelEdit turns it off again.
            LabelEdit = true;
            SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Add new group action
        /// </summary>
        /// <param name="groupName">Group name</param>
        public bool AddNewGroup(string groupName)
        {
            // find unique group name
            if (groupName.Length == 0)
            {
                FindNewGroupName(ref groupName);
            }

            // An explicit name already used by a group is refused, while a generated name always
            // passes this check.
            if (ContainsGroupName(groupName))
            {
                return false;
            }

            // create new group
            Item group = new Item();
            // A fresh GUID string becomes the key that RemoveGroup, MoveGroupItems and AddItem use
            // to find the group; Text is only the shown name.
            group.Name = Guid.NewGuid().ToString();
            group.Text = groupName;
            group.ContextMenuStrip = _groupsContextMenu;
            group.GroupFlags = GroupFlags.Lock_Free;

            // save copy
            group.SortIndex1 = _groupCreatedOrder++;

            // add to list
            Nodes.Add(group);

            // select group
            SelectedNode = group;

            // edit group name directly
            LabelEdit = true;
            // Editing starts at once, and the typed name then goes through the trimming and
            // uniqueness steps in OnAfterLabelEdit.
            group.BeginEdit();

            return true;
        }

        /// <summary>
        /// Remove group action
        /// </summary>
        /// <param name="groupGUID">Unique group identification number</param>
        public bool RemoveGroup(string groupGUID)
        {
            // group does not exist
            if (!Nodes.ContainsKey(groupGUID))
            {
                // Groups are found by key, not by shown name. An unknown key or a rename-locked
                // group returns false; otherwise RemoveByKey removes the group node together with
                // its item nodes.
                return false;
            }

            // group could not be deleted / renamed
            if ((((Item)Nodes[groupGUID]).GroupFlags & GroupFlags.Lock_DeleteRename) == GroupFlags.Lock_DeleteRename)
            {
                return false;
            }

            // remove group
            Nodes.RemoveByKey(groupGUID);
            return true;
        }

        /// <summary>
        /// The source must be an existing group key. A missing or unknown target key falls back to
        /// the permanent group's key.
        /// </summary>
        public bool MoveGroupItems(string groupGUIDFrom, string groupGUIDTo)
        {
            if (string.IsNullOrEmpty(groupGUIDFrom) ||
                !Nodes.ContainsKey(groupGUIDFrom))
            {
                return false;
            }

            // from group
            TreeNodeCollection fromGroup = Nodes[groupGUIDFrom].Nodes;

            // to group
            TreeNodeCollection toGroup;
            if (string.IsNullOrEmpty(groupGUIDTo) ||
                !Nodes.ContainsKey(groupGUIDTo))
            {
                if (string.IsNullOrEmpty(_defaultGroupGUID))
                {
                    toGroup = Nodes;
                }
                else
                {
                    toGroup = Nodes[_defaultGroupGUID].Nodes;
                }
            }
            else
            {
                toGroup = Nodes[groupGUIDTo].Nodes;
            }

            // Items are copied out and the source is cleared before adding, because a node still
            // in one collection cannot be added to another. This order also lets source and target
            // be the same group.
            Item[] items = new Item[fromGroup.Count];
            fromGroup.CopyTo(items, 0);
            fromGroup.Clear();

            foreach (Item item in items)
            {
                toGroup.Add(item);
            }

            return true;
        }

        /// <summary>
        /// Add new group action
        /// </summary>
        /// <param name="groupGUID">Unique identification number</param>
        /// <param name="groupName">Group name</param>
        /// <param name="AccesRights">Group Access</param>
        public bool AddGroup(string groupGUID, string groupName, GroupFlags AccesRights, bool ExandGroup)
        {
            // An empty key gets a fresh GUID.
            if (string.IsNullOrEmpty(groupGUID))
            {
                groupGUID = Guid.NewGuid().ToString();
            }

            // exists
            if (Nodes.ContainsKey(groupGUID) || ContainsGroupName(groupName))
            {
                // A duplicate key or shown name is refused without any change.
                return false;
            }

            // create new group
            Item group = new Item();
            group.ItemType = ItemType.Group;
            group.Name = groupGUID;
            group.Text = groupName;
            group.ContextMenuStrip = _groupsContextMenu;
            group.GroupFlags = AccesRights;
            
            // save copy
            group.SortIndex1 = _groupCreatedOrder++;
            // The expand wish is only stored here; ExpandGroups applies it.
            group.ExpandGroup = ExandGroup;

            Nodes.Add(group);

            return true;
        }

        public bool AddRenameGroup(string groupGUID, string groupName, GroupFlags AccesRights)
        {
            // When AddGroup refuses, the node under groupGUID gets the new Text, and the flags of
            // an existing group are not changed. The result is always true.
            if (AddGroup(groupGUID, groupName, AccesRights, false) == false)
            {
                // exists
                Nodes[groupGUID].Text= groupName;
            }
            return true;
        }

        public bool AddItem(String GroupGUID, Item item)
        {
            // Every node added here is marked as an item and given the items menu, whatever it had
            // before.
            item.ItemType = ItemType.Item;
            item.ContextMenuStrip = _itemsContextMenu;

            // user pro group
            Item group = (Item)Nodes[GroupGUID];

            // A key that matches no top-level node puts the item at the top level. Duplicates are
            // checked by Name only within the collection the item goes into, so the same name may
            // exist in two groups.
            if (group != null)
            {
                // exists
                if (group.Nodes.ContainsKey(item.Name))
                {
                    return false;
                }

                group.Nodes.Add(item);
            }
            else
            {
                // exists
                if (Nodes.ContainsKey(item.Name))
                {
                    return false;
                }

                Nodes.Add(item);
            }
            
            return true;
        }

        /// <summary>
        /// Adds each item in turn and ignores the per-item results, so true does not mean every
        /// item was added.
        /// </summary>
        public bool AddItem(String GroupGUID, Item[] ItemsCollection)
        {
            foreach (Item item in ItemsCollection)
            {
                AddItem(GroupGUID, item);
            }
            return true;
        }

        public bool AddItemToBelongGroup(Item item)
        {
            // The group is looked up by item name in the loaded group list. Items that no group
            // claims go to the permanent group's key, and if that key is absent too, AddItem
            // places them at the top level.
            string groupGUID = _grouplist.BelongToGroup(item.Name);
            if (string.IsNullOrEmpty(groupGUID))
            {
                groupGUID = _defaultGroupGUID;
            }
            return AddItem(groupGUID, item);
        }

        /// <summary>
        /// Searches the whole visible tree. The loop does not stop early, so when several item
        /// nodes share the name, the last one found wins. By default a clone is returned, so
        /// changes to it do not reach the tree; returnCopy false returns the live node. Returns
        /// null when no item matches.
        /// </summary>
        public Item FindItem(String ItemName, bool returnCopy = true)
        {
            Item item = null;

            foreach (Item i in Nodes.Find(ItemName, true))
            {
                if (i.ItemType == ItemType.Item)
                {
                    if (returnCopy)
                    {
                        item = (Item)i.Clone();
                    }
                    else
                    {
                        item = i;
                    }
                }
            }
            return item;
        }

        public bool RemoveItem(String ItemName)
        {
            // Only the first item node with the name is removed, and its name leaves the
            // selection. Groups with that Name are skipped.
            foreach (Item item in Nodes.Find(ItemName, true))
            {
                if (item.ItemType == ItemType.Item)
                {
                    item.Remove();
                    _selectedItems.Remove(ItemName);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The new item is added to the old item's parent before the old node is removed. If no
        /// item has the name, nothing is added and false is returned.
        /// </summary>
        public bool ReplaceItem(Item item)
        {
            item.ItemType = ItemType.Item;
            item.ContextMenuStrip = _itemsContextMenu;

            foreach (Item currentItem in Nodes.Find(item.Name, true))
            {
                if (currentItem.ItemType == ItemType.Item)
                {
                    if (currentItem.Parent != null)
                        currentItem.Parent.Nodes.Add(item);
                    else
                        Nodes.Add(item);
                    currentItem.Remove();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Swaps a fresh item in for the node of the same name, keeping the old node's check, type
        /// and menu. While filtered, the snapshot copy is replaced too, but only when exactly one
        /// node has the name. In the visible tree, the new node goes to the old parent and focus is
        /// restored. A checked item also takes over the dictionary entry and raises
        /// SelectedIndexChanged. Returns true when either tree changed.
        /// </summary>
        public bool UpdateItem(Item item)
        {
            bool updated = false;

            if (_unfiltered.Nodes.Count > 0)
            {
                TreeNode[] nodes = _unfiltered.Nodes.Find(item.Name, true);

                if (nodes.Length == 1)
                {
                    Item currentItem = (Item)nodes[0];
                    if (currentItem.ItemType == ItemType.Item)
                    {
                        item.Checked = currentItem.Checked;
                        item.ItemType = currentItem.ItemType;
                        item.ContextMenuStrip = currentItem.ContextMenuStrip;

                        // A clone of the update takes the copy's place, since item itself goes to
                        // the visible nodes.
                        TreeNode parent = currentItem.Parent ?? _unfiltered;
                        // Inserting at the old index before removing keeps the copy's position
                        // among its siblings.
                        parent.Nodes.Insert(currentItem.Index, (Item)item.Clone());
                        currentItem.Remove();

                        updated = true;
                    }
                }
            }

            foreach (Item currentItem in Nodes.Find(item.Name, true))
            {
                if (currentItem.ItemType == ItemType.Item)
                {
                    // These overwrite the values taken from the snapshot, so the visible node's
                    // state wins when both exist.
                    item.Checked = currentItem.Checked;
                    item.ItemType = currentItem.ItemType;
                    item.ContextMenuStrip = currentItem.ContextMenuStrip;
                    bool selected = currentItem.IsSelected;

                    // remove current item
                    Item group = (Item)currentItem.Parent;
                    currentItem.Remove();

                    // add new one
                    if (group != null)
                        group.Nodes.Add(item);
                    else
                        Nodes.Add(item);

                    if (selected)
                        SelectedNode = item;

                    if (item.Checked == true)
                    {
                        _selectedItems[currentItem.Name] = item;
                        OnSelectedIndexChanged(new EventArgs());
                    }

                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>
        /// Sorts all nodes again with NodeSorter, then scrolls the range anchor back into view.
        /// </summary>
        public void SortList()
        {
            Sort();

            if (SelectedItem != null)
            {
                SelectedItem.EnsureVisible();
            }
        }

        /// <summary>
        /// Rebuilds this list from another one. ClearAll runs first and raises
        /// SelectedIndexChanged. The nodes copied are clones of the other list's full tree: its
        /// snapshot when it is filtered, its visible nodes otherwise. Groups and their items are
        /// unchecked and given this list's menus, while top-level items keep their checks.
        /// _selectedItems stays empty.
        /// </summary>
        public void CopyList(GroupableList treeView)
        {
            ClearAll();

            foreach (Item item in treeView._unfiltered.Nodes.Count > 0 ? treeView._unfiltered.Nodes : treeView.Nodes)
            {
                Item currentItem = (Item)item.Clone();

                if (item.ItemType == ItemType.Group)
                {
                    currentItem.ContextMenuStrip = _groupsContextMenu;
                    currentItem.Checked = false;

                    foreach (Item childItem in currentItem.Nodes)
                    {
                        childItem.ContextMenuStrip = _itemsContextMenu;
                        childItem.Checked = false;
                    }
                }
                else
                {
                    currentItem.ContextMenuStrip = _itemsContextMenu;
                }

                Nodes.Add(currentItem);
            }
        }

        /// <summary>
        /// Find items using delimeters
        /// </summary>
        /// <param name="nodeCollection">Source collection</param>
        /// <param name="textToFind">Text to be find</param>
        /// <returns>Found items</returns>
        public Item[] FindItemsUsingDelimiters(TreeNodeCollection nodeCollection, string textToFind)
        {
            // Looks two levels deep. A top-level item is tested itself, and a top-level node that
            // is not a matching item has its direct children tested. Matches are returned as
            // clones in tree order, so the result can go into another collection. An empty search
            // returns an empty array.
            List<Item> found = new List<Item>();

            if (string.IsNullOrEmpty(textToFind))
            {
                return found.ToArray();
            }

            textToFind = textToFind.ToLower();

            string itemText;
            foreach (Item item in nodeCollection)
            {
                itemText = item.Text.ToLower();

                if (item.ItemType == ItemType.Item && FindInStringWithDelimiters(itemText, textToFind))
                {
                    found.Add((Item)item.Clone());
                }
                else
                {
                    foreach (Item childItem in item.Nodes)
                    {
                        itemText = childItem.Text.ToLower();

                        if (childItem.ItemType == ItemType.Item && FindInStringWithDelimiters(itemText, textToFind))
                        {
                            found.Add((Item)childItem.Clone());
                        }
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Check string containing other string with word delimiters as first and last char
        /// </summary>
        /// <param name="input">Source string</param>
        /// <param name="find">Text to find</param>
        /// <returns>True/false success/not found</returns>
        private bool FindInStringWithDelimiters(string input, string find)
        {
            // Matches ignore case and diacritics under the invariant culture, and only the first
            // occurrence is examined. A match counts at the start of input, or when it starts with
            // a non-letter-or-digit or follows one. The end of the match is not tested. Example:
            // in "john smith", "smi" is found at 5 after a space and matches, while "mith" at 6
            // follows 's' and does not.
            int index = CultureInfo.InvariantCulture.CompareInfo.IndexOf(input, find, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace);
            // Check at start of string
            if (index == 0)
            {
                return true;
            }
            else if (index > 0)
            {
                // Check delimiters ?
                if (!Char.IsLetterOrDigit(input[index]))
                {
                    return true;
                }
                if (!Char.IsLetterOrDigit(input[index - 1]))
                {
                    return true;
                }
            }
            return false;
        }

        public void FilterItems(String filterText)
        {
            if (!string.IsNullOrEmpty(filterText))
            {
                // The snapshot is taken only when none exists, so each new filter text searches
                // the full tree rather than the previous result.
                if (_unfiltered.Nodes.Count == 0)
                {
                    foreach (Item item in Nodes)
                    {
                        _unfiltered.Nodes.Add((Item)item.Clone());
                    }
                }

                filterText = filterText.ToLower();

                // While filtered, the visible tree holds only flat clones of matching items and no
                // groups, which is why SaveGroups does nothing until the filter is cleared.
                Nodes.Clear();

                Nodes.AddRange(FindItemsUsingDelimiters(_unfiltered.Nodes, filterText));
            }
            else
            {
                if (_unfiltered.Nodes.Count > 0)
                {
                    // Selections made while filtered exist only in _selectedItems, so they are
                    // written back to the snapshot as checks before it is restored. Deselections
                    // were already written there by SelectItem and DeselectAll.
                    foreach (Item item in _selectedItems.Values)
                    {
                        var nodes = _unfiltered.Nodes.Find(item.Name, true);
                        if (nodes.Length > 0)
                        {
                            ((Item)nodes[0]).Checked = true;
                        }
                    }

                    Nodes.Clear();

                    foreach (Item item in _unfiltered.Nodes)
                    {
                        // Clones go back into the visible tree. ExpandGroups then expands the
                        // groups whose ExpandGroup was set when the snapshot was cloned.
                        Nodes.Add((Item)item.Clone());
                    }

                    _unfiltered.Nodes.Clear();

                    ExpandGroups();
                }
            }
        }

        /// <summary>
        /// Unchecks the first node of each selected name in the visible tree and, while filtered,
        /// in the snapshot. It then empties the dictionary and clears focus. Callers that go on to
        /// change the selection pass false and raise the event once themselves.
        /// </summary>
        public void DeselectAll(bool fireEvent)
        {
            foreach (Item item in _selectedItems.Values)
            {
                TreeNode[] nodes = Nodes.Find(item.Name, true);
                if (nodes.Length > 0)
                {
                    ((Item)nodes[0]).Checked = false;
                }
            }

            if (_unfiltered.Nodes.Count > 0)
            {
                foreach (Item item in _selectedItems.Values)
                {
                    TreeNode[] nodes = _unfiltered.Nodes.Find(item.Name, true);
                    if (nodes.Length > 0)
                    {
                        ((Item)nodes[0]).Checked = false;
                    }
                }
            }

            // remove all
            _selectedItems.Clear();

            // remove selection
            SelectedNode = null;

            if (fireEvent)
            {
                OnSelectedIndexChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Also discards any filter snapshot, so the list is unfiltered and empty afterwards.
        /// </summary>
        public void ClearAll()
        {
            Nodes.Clear();
            _selectedItems.Clear();
            _unfiltered.Nodes.Clear();

            OnSelectedIndexChanged(new EventArgs());
        }

        public void SaveGroups(String filename)
        {
            // Nothing is saved while filtered, because the visible tree then has no groups.
            if (_unfiltered.Nodes.Count > 0)
            {
                return;
            }

            _grouplist.Groups.Clear();

            // i counts groups only, so it indexes the Group just added even when top-level items
            // sit between groups.
            int i = 0;
            foreach (Item node in Nodes)
            {
                if (node.ItemType == ItemType.Group)
                {
                    _grouplist.Groups.Add(new GroupList.Group(node));

                    foreach (Item itemNode in node.Nodes)
                    {
                        _grouplist.Groups[i].ItemList.Add(itemNode.Name);
                    }
                    i++;
                }
            }

            // Exceptions from Store are caught and dropped, so a failed write is not reported to
            // the caller.
            try
            {
                _grouplist.Store(filename);
            }
            catch (Exception)
            {
            }
        }

        public void LoadGroups(String filename)
        {
            try
            {
                // Groups are created in stored order, and AddGroup skips those whose key or name
                // already exists. An exception ends the loop and keeps the groups added so far.
                _grouplist.Load(filename);
                foreach (GroupList.Group group in _grouplist.Groups)
                {
                    AddGroup(group.GroupGUID, group.GroupName, group.GroupFlags, group.IsExpanded);
                }
            }
            catch (Exception)
            {
            }

            // Runs even after a failed load. It creates the permanent group with Lock_DeleteRename
            // and the current PermanentGroupName, or updates its Text when the key already exists.
            AddRenameGroup(_defaultGroupGUID, _defaultGroup, GroupFlags.Lock_DeleteRename);
        }

        /// <summary>
        /// Expands top-level nodes whose ExpandGroup is set, leaves the others as they are, then
        /// scrolls to the first node. Needed after LoadGroups and after clearing a filter, because
        /// AddGroup and Clone only store the wish.
        /// </summary>
        public void ExpandGroups()
        {
            foreach (Item node in Nodes)
            {
                if (node.ExpandGroup == true)
                {
                    node.Expand();
                }
            }

            if (Nodes.Count > 0 && Nodes[0] != null)
            {
                Nodes[0].EnsureVisible();
            }
        }

        #endregion TreeList Methods
    }
}
