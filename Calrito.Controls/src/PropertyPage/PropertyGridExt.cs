using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Calrito.Controls.PropertyPage
{
    /// <summary>
    /// 	PropertyGridExt - used in Device, Devices and Topology configuration.
    /// 		It is a control that displays properties.
    /// 	
    /// 	Remarks:		- properties are aggregated on categories
    /// 					- on every category it's possible to expand/collapse the properties
    /// 					- properties can be sorted alphabetically ascending/descending - applied on categories and properties
    /// 					- on every property it's possible to set individual colors for background and text
    /// </summary>
    public partial class PropertyGridExt:
            UserControl
    {


        #region Constants

        private const int PANEL_DOWN_INITIAL_HEIGHT = 60;

        private const string TAG_MN_ITEM_DEFAULT_ORDER = "none";
        private const string TAG_MN_ITEM_ASC_ORDER = "asc";
        private const string TAG_MN_ITEM_DESC_ORDER = "desc";

        //ImageList Index for image expand/collapse property/subproperty
        private const int IMAGE_INDEX_MINUS = 0;
        /// <summary>
        /// These indices must match the order of images in imageList: minus, plus, none,
        /// minus_collection, plus_collection.
        /// </summary>
        private const int IMAGE_INDEX_PLUS = 1;
        private const int IMAGE_INDEX_BLANK = 2;
        //ImageList Index for image expand/collapse
        private const int IMAGE_INDEX_MINUS_COLLECTION = 3;
        private const int IMAGE_INDEX_PLUS_COLLECTION = 4;

        #endregion


        #region Fields

        //this colors will be uses to color category rows in DataGridView and also the Images cells on them.
        private Color BACKCOLOR_CATEGORY = SystemColors.Control;
        private Color FORECOLOR_CATEGORY = Color.Black;

        //categories and properties context menu on right-click
        private ContextMenu m_categoriesContextMenu = new ContextMenu();
        private ContextMenu m_propertiesContextMenu = new ContextMenu();

        /// <summary>
        /// This is set on each right-click over a Key or Value cell, and OrderProperties does
        /// nothing while it is null.
        /// </summary>
        private LocalizableProperty m_propertyGridRowHitContextMenu = null;

        //initial collection - used to build again the grid in RESET case
        private PropertyGridExtBindingList m_initialBindingList;

        //current collection rendered on GUI
        private PropertyGridExtBindingList m_currentBindingList;
        #endregion


        #region Ctors

        public PropertyGridExt()
        {
            InitializeComponent();

            //set stiles for double buffering
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer,
                true);


            //instantiate Binding list
            m_initialBindingList = new PropertyGridExtBindingList();
            m_currentBindingList = new PropertyGridExtBindingList();



            //Right-click WinForm context menu implementation
            //	categories:
            MenuItem mnCatDefOrder = new MenuItem(
                    "Categories Default Order",
                    new EventHandler(DefaultOrderCategories),
                    Shortcut.CtrlO
                );

            MenuItem mnCit = new MenuItem("-");

            MenuItem mnCatAscOrder = new MenuItem(
                    "Categories in Ascending Order",
                    new EventHandler(AscOrderCategories),
                    Shortcut.CtrlA
                );

            MenuItem mnCatDescOrder = new MenuItem(
                    "Categories in Descending Order",
                    new EventHandler(DescOrderCategories),
                    Shortcut.CtrlD
                );



            m_categoriesContextMenu.MenuItems.Add(mnCatDefOrder);
            m_categoriesContextMenu.MenuItems.Add(mnCit);
            m_categoriesContextMenu.MenuItems.Add(mnCatAscOrder);
            m_categoriesContextMenu.MenuItems.Add(mnCatDescOrder);



            //	properties:
            MenuItem mnPropDefOrder = new MenuItem(
                    "Properties Default order",
                    new EventHandler(DefaultOrderProperties),
                    Shortcut.CtrlO
                );
            // The property sort handlers act only when the sender's Tag is their matching
            // constant. The category items carry no Tag and their handlers don't check one.
            mnPropDefOrder.Tag = TAG_MN_ITEM_DEFAULT_ORDER;

            MenuItem mnPit = new MenuItem("-");

            MenuItem mnPropAscOrder = new MenuItem(
                    "Properties in Ascending order",
                    new EventHandler(AscOrderProperties),
                    Shortcut.CtrlA
                );
            mnPropAscOrder.Tag = TAG_MN_ITEM_ASC_ORDER;

            MenuItem mnPropDescOrder = new MenuItem(
                    "Properties in Descending order",
                    new EventHandler(DescOrderProperties),
                    Shortcut.CtrlD
                );
            mnPropDescOrder.Tag = TAG_MN_ITEM_DESC_ORDER;


            m_propertiesContextMenu.MenuItems.Add(mnPropDefOrder);
            m_propertiesContextMenu.MenuItems.Add(mnPit);
            m_propertiesContextMenu.MenuItems.Add(mnPropAscOrder);
            m_propertiesContextMenu.MenuItems.Add(mnPropDescOrder);
        }
        #endregion


        #region Public Interface

        /// <summary>
        /// Attention: if you do not use SetData method to pass elements in this interface
        ///         the list will mess when re-organizing with properties and subrprops
        /// </summary>
        /// <param name="propertyKey"></param>
        /// <param name="backColor"></param>
        public void SetRowBackColor(string propertyKey, Color backColor)
        {
            // Calls from another thread are run again on the control's thread through Invoke,
            // which waits until they finish.
            if (this.InvokeRequired)
            {
                SetRowBackColorCallback d = new SetRowBackColorCallback(SetRowBackColor);
                this.Invoke(d, new object[] { propertyKey, backColor });
            }
            else
            {
                SetRowColor(propertyKey, backColor, Color.Empty);
            }
        }


        /// <summary>
        /// Attention: if you do not use SetData method to pass elements in this interface
        ///         the list will mess when re-organizing with properties and subrprops
        /// </summary>
        /// <param name="propertyKey"></param>
        /// <param name="foreColor"></param>
        public void SetRowForeColor(string propertyKey, Color foreColor)
        {
            if (this.InvokeRequired)
            {
                SetRowForeColorCallback d = new SetRowForeColorCallback(SetRowForeColor);
                this.Invoke(d, new object[] { propertyKey, foreColor });
            }
            else
            {
                SetRowColor(propertyKey, Color.Empty, foreColor);
            }
        }


        /// <summary>
        /// Attention: if you do not use SetData method to pass elements in this interface
        ///         the list will mess when re-organizing with properties and subrprops
        /// </summary>
        /// <param name="propertyKey"></param>
        /// <param name="backColor"></param>
        /// <param name="foreColor"></param>
        public void SetRowColor(string propertyKey, Color backColor, Color foreColor)
        {
            if (this.InvokeRequired)
            {
                SetRowColorCallback d = new SetRowColorCallback(SetRowColor);
                this.Invoke(d, new object[] { propertyKey, backColor, foreColor });
            }
            else
            {
                // Only the first non-category row with this key is changed. Color.Empty for either
                // color leaves that color as it is, which is how SetRowBackColor and
                // SetRowForeColor change just one.
                foreach (DataGridViewRow dgvr in dataGridView.Rows)
                {
                    LocalizableProperty prop = (LocalizableProperty)dgvr.DataBoundItem;
                    if (!prop.IsCategory && prop.PropertyKey.Equals(propertyKey))
                    {
                        if (!backColor.Equals(Color.Empty) && !prop.BackColor.Equals(backColor))
                        {
                            prop.BackColor = backColor;
                        }
                        if (!foreColor.Equals(Color.Empty) && !prop.ForeColor.Equals(foreColor))
                        {
                            prop.ForeColor = foreColor;
                        }
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Sets the values and colors of the properties in the control
        /// </summary>
        /// <param name="properties"></param>
        public void SetData(IList properties)
        {
            //set properties fields to avpoid auto generating
            dataGridView.AutoGenerateColumns = false;

            //preprocess the list of properties - setting display attributes 
            PropertyGridExtBindingList bList = PreprocessBindingList(properties);

            // After this, the grid shows m_currentBindingList, a separate list holding the same
            // rows, so m_initialBindingList keeps the order built here.
            m_initialBindingList.Clear();
            m_currentBindingList.Clear();
            foreach (LocalizableProperty lp in bList)
            {
                m_initialBindingList.Add(lp);
                m_currentBindingList.Add(lp);
            }

            //set the data source on DataGridView
            SetDataGridViewDataSource(m_currentBindingList);
        }


        public void ResetSize(Size newSize)
        {
            this.Width = newSize.Width;
            this.Height = newSize.Height;

            splitContainer.Width = this.Width;
            splitContainer.Height = this.Height;
        }
        #endregion



        #region Private Methods


        private void SetDataGridViewDataSource(PropertyGridExtBindingList bList)
        {
            //THIS CONTROL HAS A BUG - EVEN THE PROPERTIESIS SET AS ReadOnly = true
            //	WE CAN INSERT DATA IN CELLS, AND STORE THEM


            //usual binging - REFRESH IS IMPOSSIBLE!!!!
            //having the object IBindingList there was no refresh possibility .... 
            //the DGV - after all


            //SOLUTION - to refresh the data gridview
            //binding source sits between the Binding list and...
            BindingSource bSource = new BindingSource();

            //...data source object - if no binging source is used
            //		the data source is by definition the binding list
            //		and unfortunately, the Refresh is not available
            bSource.DataSource = bList;

            //...so,
            //	finally, the data source is the Binding source object
            //	because this object might be refreshed
            dataGridView.DataSource = bSource;

            // Sorting reads and changes m_currentBindingList, so it must always be the list behind
            // the grid.
            m_currentBindingList = bList;
        }




        #region Methods to process the Binding List of LocalizableProperties
        /// <summary>
        /// Builds the display list: one header row per category in order of first appearance, each
        /// followed by its visible properties in input order and, after any list-valued property,
        /// one row per element. Properties keyed "NONE" get no header. Hidden properties are left
        /// out, but their category header is still made.
        /// </summary>
        private PropertyGridExtBindingList PreprocessBindingList(IList bList)
        {
            //usage requires him
            if (this.InvokeRequired)
            {
                PreprocessBindingListCallback d = new PreprocessBindingListCallback(PreprocessBindingList);
                return (PropertyGridExtBindingList)this.Invoke(d, new object[] { bList });
            }
            else
            {
                PropertyGridExtBindingList bListOut = new PropertyGridExtBindingList();


                //reaarange dispaly attributes - categories and subproperties must be ordered here
                foreach (LocalizableProperty property in bList)
                {
                    bool categoryFound = false;
                    int indexInsert = 0;


                    // indexInsert ends just past the last row of the first run of rows sharing
                    // this property's CategoryKey, and the loop stops at the first row after that
                    // run. With [CatA, a1, a2, CatB, b1] and a new property of category A, the
                    // count is 3 when CatB is reached, so the property goes in at 3, before CatB.
                    // With no match the loop runs to the end and indexInsert equals the list
                    // count.
                    foreach (LocalizableProperty r1 in bListOut)
                    {
                        //return if the category chnanges
                        if (categoryFound && !r1.CategoryKey.Equals(property.CategoryKey))
                        {
                            break;
                        }

                        if (r1.CategoryKey.Equals(property.CategoryKey))
                        {
                            categoryFound = true;
                        }
                        indexInsert++;
                    }

                    //if no category is found
                    //then add the row as a category
                    if (!categoryFound && property.CategoryKey != "NONE")
                    {
                        // The header row is built from the first property seen in the category and
                        // goes before it.
                        LocalizableProperty category = new LocalizableProperty(
                           property.PropertyVisibility,
                            property.CategoryKey,
                            property.DescriptionKey,
                            property.ValueKey,
                            BACKCOLOR_CATEGORY,
                            FORECOLOR_CATEGORY);

                        //..and make it visible
                        category.IsCategory = true;
                        //also, initially display all the categories expanded
                        category.IsExpanded = true;

                        bListOut.Add(category);

                        //if property in the current category is visible, then add it
                        if (property.PropertyVisibility.IsVisible)
                        {
                            bListOut.Add(property);
                            // Count now points just past the property, so its collection items
                            // follow it at the end of the list.
                            PreprocessBindingListItem(bListOut, property, bListOut.Count);
                        }

                    }
                    else
                    {
                        //if property in the current category is visible, then add it
                        if (property.PropertyVisibility.IsVisible)
                        {
                            // This branch handles a category already present, and also "NONE"
                            // properties, which with no earlier "NONE" row are appended at the
                            // end.
                            bListOut.Insert(indexInsert, property);
                            PreprocessBindingListItem(bListOut, property, indexInsert + 1);
                        }
                    }
                }//foreach
                return bListOut;
            }
        }//private PropertyGridExtBindingList PreprocessBindingList(IList bList)


        /// <summary>
        /// When the property's ObjectValue is an IList, marks it as a collection and inserts its
        /// item rows starting at indexInsert. Any other value is left as a single row.
        /// </summary>
        private void PreprocessBindingListItem(
            PropertyGridExtBindingList bListOut,
            LocalizableProperty grCollection,
            int indexInsert)
        {
            //usage requires him
            if (this.InvokeRequired)
            {
                PreprocessBindingListItemCallback d = new PreprocessBindingListItemCallback(PreprocessBindingListItem);
                this.Invoke(d, new object[] { bListOut, grCollection, indexInsert });
                return;
            }
            else
            {


                object colCol = grCollection.ObjectValue;

                if (colCol is IList)
                {
                    // An empty list still marks the row as a collection, with no item rows and an
                    // empty Children array.
                    grCollection.IsCollection = true;
                    List<LocalizableProperty> subProps = new List<LocalizableProperty>();

                    int counter = 0;
                    foreach (object obj in colCol as IList)
                    {
                        // One row per element, labelled by its zero-based position: a
                        // three-element list gives "    [0]", "    [1]", "    [2]". The value is
                        // the element's ToString(), so every element must be non-null. Colors are
                        // copied now, so a later SetRowColor on the collection row does not reach
                        // these rows.
                        LocalizableProperty prop = new LocalizableProperty(
                            grCollection.PropertyVisibility,
                            "    [" + counter + "]",
                            "",
                            obj.ToString(),
                            grCollection.BackColor,
                            grCollection.ForeColor);

                        prop.IsCollectionItem = true;
                        prop.ParentCollection = grCollection;
                        prop.IsCollectionExpanded = grCollection.IsCollectionExpanded;

                        // A new item starts collapsed when either its collection or the collection
                        // row itself is collapsed, and dataGridView_RowsAdded then hides it.
                        // IsCollectionExpanded is copied from the parent so ToggleExpandCollapse
                        // can tell these two cases apart.
                        if (!prop.IsCollectionExpanded || !grCollection.IsExpanded)
                        {
                            prop.IsExpanded = false;
                        }
                        prop.ForeColor = grCollection.ForeColor;
                        prop.BackColor = grCollection.BackColor;

                        subProps.Add(prop);

                        // indexInsert must point just after the collection row. Callers pass Count
                        // after an Add, or the row's index plus one. It advances for each element
                        // so the items keep their list order.
                        bListOut.Insert(indexInsert, prop);

                        counter++;
                        indexInsert++;
                    }

                    grCollection.Children = subProps.ToArray();
                }
            }
        }//PropertyGridExtBindingList PreprocessBindingListItem
        #endregion


        /// <summary>
        /// Handles a click on an image cell. A category shows or hides its rows, and a collection
        /// row shows or hides its item rows.
        /// </summary>
        private void ToggleExpandCollapse(DataGridViewCell dgvc, DataGridViewRow dgvr)
        {

            Cursor.Current = Cursors.WaitCursor;
            try
            {


                LocalizableProperty prop = (LocalizableProperty)dgvr.DataBoundItem;

                if (prop.IsCategory)
                {
                    //set common images....
                    if (prop.IsExpanded)
                    {
                        // The image shows the state after the click, the opposite of the current
                        // flag, and the flag itself is flipped at the end.
                        dgvc.Value = imageList.Images[IMAGE_INDEX_PLUS];
                    }
                    else
                    {
                        dgvc.Value = imageList.Images[IMAGE_INDEX_MINUS];
                    }

                    //show or hide the rows in the category
                    foreach (DataGridViewRow dgvRow in dataGridView.Rows)
                    {
                        //the LocalizableProperty associated with this row
                        LocalizableProperty prop1 = (LocalizableProperty)dgvRow.DataBoundItem;

                        if (!prop1.IsCategory && prop1.CategoryKey.Equals(prop.CategoryKey))
                        {
                            if (!prop1.IsCollectionItem)
                            {
                                // Visible and IsExpanded are flipped together. The toggle gives
                                // the right result only while each row's Visible already matches
                                // its IsExpanded, which dataGridView_RowsAdded sets up on every
                                // bind.
                                dgvRow.Visible = !dgvRow.Visible;
                                prop1.IsExpanded = !prop1.IsExpanded;
                            }
                            else
                            {
                                // This relies on a collection row coming before its item rows. By
                                // the time an item is reached, its parent's IsExpanded was already
                                // flipped earlier in this loop, while prop.IsExpanded still holds
                                // the category state before the click. So when the category was
                                // expanded, an item still marked expanded is hidden once its
                                // parent is hidden. When the category was collapsed, an item is
                                // shown again only if its parent is shown and the collection
                                // itself is expanded, so items of a collapsed collection stay
                                // hidden.
                                if (
                                    (prop.IsExpanded && //we want to expand the category AND
                                    !prop1.ParentCollection.IsExpanded && //NOT the collection AND
                                    prop1.IsExpanded) //theelement is expanded
                                    ||
                                    (!prop.IsExpanded && //we want to collapse the category AND 
                                    prop1.ParentCollection.IsExpanded && //the collection is expanded AND
                                    !prop1.IsExpanded && //the element is collapsed AND
                                    prop1.ParentCollection.IsCollectionExpanded)	//the collection of elements is expanded
                                )
                                {
                                    dgvRow.Visible = !dgvRow.Visible;
                                    prop1.IsExpanded = !prop1.IsExpanded;
                                }
                            }
                        }
                    }//foreach

                    //finally, change the value of 'propGridRowCurrent.IsExpanded'
                    prop.IsExpanded = !prop.IsExpanded;
                }
                else if (prop.IsCollection)
                {
                    //set common images....
                    if (prop.IsCollectionExpanded)
                    {
                        dgvc.Value = imageList.Images[IMAGE_INDEX_PLUS_COLLECTION];
                    }
                    else
                    {
                        dgvc.Value = imageList.Images[IMAGE_INDEX_MINUS_COLLECTION];
                    }

                    //show or hide the rows with the elements of the collection
                    foreach (DataGridViewRow dgvRow in dataGridView.Rows)
                    {
                        //the LocalizableProperty associated with this row
                        LocalizableProperty prop1 = (LocalizableProperty)dgvRow.DataBoundItem;

                        if (!prop1.IsCategory &&
                            prop1.IsCollectionItem &&
                            prop1.ParentCollection.Equals(prop))
                        {
                            // Both flags on each item follow the collection here, so a later
                            // category toggle knows these items were hidden by their collection.
                            dgvRow.Visible = !dgvRow.Visible;
                            //the same vlaue for this property because the collection might
                            //not be expanded
                            prop1.IsCollectionExpanded = !prop1.IsCollectionExpanded;
                            prop1.IsExpanded = !prop1.IsExpanded;
                        }
                    }//foreach

                    //finally, change the value of 'propGridRowCurrent.IsExpanded'
                    prop.IsCollectionExpanded = !prop.IsCollectionExpanded;
                }

            }
            catch (Exception e)
            {
                throw e;
            }


            Cursor.Current = Cursors.Default;
        }

        #endregion


        #region Re-arrange categories and properties

        /// <summary>
        /// Sorts the categories in Default, Ascending and Descending order
        /// </summary>
        private void DefaultOrderCategories(object sender, EventArgs e)
        {
            OrderCategories(PropertyGridRowExtComparer.SortAscDesc.NONE);
        }

        private void AscOrderCategories(object sender, EventArgs e)
        {
            OrderCategories(PropertyGridRowExtComparer.SortAscDesc.ASC);
        }

        private void DescOrderCategories(object sender, EventArgs e)
        {
            OrderCategories(PropertyGridRowExtComparer.SortAscDesc.DESC);
        }



        /// <summary>
        /// Sorts the properties in Default. Ascending and Descending order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultOrderProperties(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                if ((sender as MenuItem).Tag != null && (sender as MenuItem).Tag.ToString().Equals(TAG_MN_ITEM_DEFAULT_ORDER))
                {
                    OrderProperties(PropertyGridRowExtComparer.SortAscDesc.NONE);
                }
            }
        }

        private void AscOrderProperties(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                if ((sender as MenuItem).Tag != null && (sender as MenuItem).Tag.ToString().Equals(TAG_MN_ITEM_ASC_ORDER))
                {
                    OrderProperties(PropertyGridRowExtComparer.SortAscDesc.ASC);
                }
            }
        }

        private void DescOrderProperties(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                if ((sender as MenuItem).Tag != null && (sender as MenuItem).Tag.ToString().Equals(TAG_MN_ITEM_DESC_ORDER))
                {
                    OrderProperties(PropertyGridRowExtComparer.SortAscDesc.DESC);
                }
            }
        }



        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Use the HitTest class to determine which cell was right-clicked.
                    DataGridView.HitTestInfo hit = dataGridView.HitTest(e.X, e.Y);

                    // Column 0 is the expand/collapse image column and is left to CellClick, so
                    // only the Key and Value columns open a menu.
                    if (hit.Type == DataGridViewHitTestType.Cell && (hit.ColumnIndex == 1 || hit.ColumnIndex == 2))
                    {
                        // The row is remembered so OrderProperties sorts the category of the
                        // right-clicked row, not of the selected one.
                        DataGridViewRow dgvr = dataGridView.Rows[hit.RowIndex];

                        //store the LocalizableProperty
                        m_propertyGridRowHitContextMenu = (LocalizableProperty)dgvr.DataBoundItem;

                        //display different types of menu
                        if (m_propertyGridRowHitContextMenu.IsCategory)
                        {
                            m_categoriesContextMenu.Show(dataGridView, new Point(e.X, e.Y));
                        }
                        else
                        {
                            m_propertiesContextMenu.Show(dataGridView, new Point(e.X, e.Y));
                        }

                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// return only the Categories from a binding list
        /// </summary>
        /// <param name="bList"></param>
        /// <returns></returns>
        PropertyGridRowExtCollection GetCategoriesFromBindingList(PropertyGridExtBindingList bList)
        {
            PropertyGridRowExtCollection lpCollection = new PropertyGridRowExtCollection();

            foreach (LocalizableProperty lp in bList)
            {
                if (lp.IsCategory)
                {
                    lpCollection.Add(lp);
                }
            }
            return lpCollection;
        }


        /// <summary>
        /// Collection item rows are left out, so only the category's own properties are returned,
        /// in list order.
        /// </summary>
        private PropertyGridRowExtCollection GetPropertiesByCategoryKeyFromBindingLst(string categoryKey, PropertyGridExtBindingList bList)
        {
            PropertyGridRowExtCollection lpCollection = new PropertyGridRowExtCollection();

            foreach (LocalizableProperty lp in bList)
            {
                if (!lp.IsCategory && lp.CategoryKey.Equals(categoryKey) && !lp.IsCollectionItem)
                {
                    lpCollection.Add(lp);
                }
            }
            return lpCollection;
        }


        private void RemovePropertiesByCategoryKeyFromBindingList(string categoryKey, PropertyGridExtBindingList bList)
        {
            //usage requires him
            if (this.InvokeRequired)
            {
                RemovePropertiesByCategoryKeyFromBindingListCallback d = new RemovePropertiesByCategoryKeyFromBindingListCallback(RemovePropertiesByCategoryKeyFromBindingList);
                this.Invoke(d, new object[] { categoryKey, bList });
                return;
            }

            // Rows are gathered first and removed afterwards, so bList is not changed while it is
            // being enumerated.
            PropertyGridRowExtCollection colRemove = new PropertyGridRowExtCollection();

            foreach (LocalizableProperty lp in bList)
            {
                if (!lp.IsCategory && lp.CategoryKey.Equals(categoryKey))
                {
                    colRemove.Add(lp);
                }
            }

            foreach (LocalizableProperty lp in colRemove)
            {
                bList.Remove(lp);
            }
        }


        private void RemoveCollectionItemsByParent(LocalizableProperty parent, PropertyGridExtBindingList bList)
        {
            //usage requires him
            if (this.InvokeRequired)
            {
                RemoveCollectionItemsByParentCallback d = new RemoveCollectionItemsByParentCallback(RemoveCollectionItemsByParent);
                this.Invoke(d, new object[] { parent, bList });
                return;
            }

            PropertyGridRowExtCollection colRemove = new PropertyGridRowExtCollection();

            foreach (LocalizableProperty lp in bList)
            {
                if (lp.IsCollectionItem && lp.ParentCollection.Equals(parent))
                {
                    colRemove.Add(lp);
                }
            }

            foreach (LocalizableProperty lp in colRemove)
            {
                bList.Remove(lp);
            }
        }



        private void AddPropertiesToBindingList(string categoryKey, PropertyGridExtBindingList bList, PropertyGridRowExtCollection collectionToAdd)
        {
            //usage requires him
            if (this.InvokeRequired)
            {
                AddPropertiesToBindingListCallback d = new AddPropertiesToBindingListCallback(AddPropertiesToBindingList);
                this.Invoke(d, new object[] { categoryKey, bList, collectionToAdd });
                return;
            }

            int idx = 0;
            bool bFound = false;
            foreach (LocalizableProperty lp in bList)
            {
                if (lp.IsCategory && lp.CategoryKey.Equals(categoryKey))
                {
                    bFound = true;
                    break;
                }
                idx++;
            }

            // If no header with this key exists, the rows are added at the end of the list, as
            // for headerless "NONE" rows. Otherwise the rows go right after the header in
            // collection order, ahead of any rows already under it.
            if (bFound)
            {
                idx++;
                foreach (LocalizableProperty lp in collectionToAdd)
                {
                    bList.Insert(idx++, lp);
                }
            }
            else
            {
                AddToBindingList(bList, collectionToAdd);
            }
        }

        private void AddToBindingList(PropertyGridExtBindingList bList, PropertyGridRowExtCollection collectionToAdd)
        {
            foreach (LocalizableProperty lp in collectionToAdd)
            {
                bList.Add(lp);
            }
        }

        private void OrderCategories(PropertyGridRowExtComparer.SortAscDesc sortType)
        {
            PropertyGridRowExtCollection categories = null;




            //get a fresh list of categories from the initial list
            //	this way we avoid the problem of modific the current bindign list.
            //	this works all fine, but it does not keep ORDER
            //for instance, from a given order of categories, 2 or 3 categories can be different
            //	than the initial list
            if (sortType == PropertyGridRowExtComparer.SortAscDesc.NONE)
            {
                // Default order takes the categories in the order SetData built them, and
                // ascending and descending sort the categories currently shown. In both cases each
                // category's properties come from the current list, so their order within a
                // category is kept.
                categories = GetCategoriesFromBindingList(m_initialBindingList);
            }
            else
            {
                categories = GetCategoriesFromBindingList(m_currentBindingList);
            }




            //now sort the categories
            categories.Sort(
                PropertyGridRowExtComparer.SortingFields.CATEGORY,
                sortType);



            //duplicate the render binding list to have a clear new one
            PropertyGridExtBindingList bList = new PropertyGridExtBindingList();

            // All headers go in first, then each category's properties are inserted right after
            // its header. Sorted headers [B, A] give [B, A], then [B, b1, b2, A], then [B, b1, b2,
            // A, a1].
            AddToBindingList(bList, categories);

            PropertyGridRowExtCollection properties;
            foreach (LocalizableProperty lpCategory in categories)
            {
                properties = GetPropertiesByCategoryKeyFromBindingLst(lpCategory.CategoryKey, m_currentBindingList);

                AddPropertiesToBindingList(
                    lpCategory.CategoryKey,
                    bList,
                    properties);

                foreach (LocalizableProperty lp in properties)
                {
                    PreprocessBindingListItem(bList, lp, bList.IndexOf(lp) + 1);
                }
            }

            // Properties keyed "NONE" have no header and go at the end.
            properties = GetPropertiesByCategoryKeyFromBindingLst("NONE", m_currentBindingList);
            AddPropertiesToBindingList("NONE", bList, properties);
            foreach (LocalizableProperty lp in properties)
            {
                PreprocessBindingListItem(bList, lp, bList.IndexOf(lp) + 1);
            }

            //set new pgergridext binding list to our data source
            SetDataGridViewDataSource(bList);
        }



        private void OrderProperties(PropertyGridRowExtComparer.SortAscDesc sortType)
        {
            if (m_propertyGridRowHitContextMenu != null)
            {
                //store the category key
                string categoryKey = m_propertyGridRowHitContextMenu.CategoryKey;


                PropertyGridRowExtCollection properties = null;

                //get a fresh list of properties by category kay (!!) from the initial list
                //	this way we avoid the problem of modific the current bindign list.
                //	this works all fine, but it does not keep ORDER
                //for instance, from a given order of categories, 2 or 3 categories can be different
                //	than the initial list
                if (sortType == PropertyGridRowExtComparer.SortAscDesc.NONE)
                {
                    // NONE sorting leaves the fetched order untouched, so reading from
                    // m_initialBindingList gives the order SetData produced. ASC and DESC re-sort
                    // the rows currently shown.
                    properties = GetPropertiesByCategoryKeyFromBindingLst(categoryKey, m_initialBindingList);
                }
                else
                {
                    properties = GetPropertiesByCategoryKeyFromBindingLst(categoryKey, m_currentBindingList);
                }



                //then sort them
                properties.Sort(
                    PropertyGridRowExtComparer.SortingFields.PROPERTY,
                    sortType);


                //remove them from the initial binding list - because re-arranging is dangerous...
                RemovePropertiesByCategoryKeyFromBindingList(categoryKey, m_currentBindingList);


                //insert the list under current category
                AddPropertiesToBindingList(
                    categoryKey,
                    m_currentBindingList,
                    properties);


                //insert back in the initial binding list the colection elements
                //to keep coherency ... otherwise, at next property sort we have
                //an empty 
                int index;
                // Collection items were removed together with the rest of the category and are not
                // in properties, so they are rebuilt after each reinserted property. The new item
                // rows take their expanded state from the property, which still carries it, and
                // they replace its Children array.
                foreach (LocalizableProperty lp in properties)
                {
                    index = m_currentBindingList.IndexOf(lp);
                    PreprocessBindingListItem(m_currentBindingList, lp, index + 1);
                }
            }
        }


        #region Categories comparer


        /// <summary>
        /// A list of rows whose Sort takes a field and a direction, where NONE leaves the order
        /// unchanged.
        /// </summary>
        private class PropertyGridRowExtCollection : List<LocalizableProperty>
        {
            public void Sort(
                PropertyGridRowExtComparer.SortingFields sortField,
                PropertyGridRowExtComparer.SortAscDesc ascDesc)
            {
                if (ascDesc != PropertyGridRowExtComparer.SortAscDesc.NONE)
                {
                    // List.Sort is not stable, so rows with equal names may change order. NONE
                    // keeps the order the rows were fetched in.
                    Sort(new PropertyGridRowExtComparer(sortField, ascDesc));
                }
            }

        }


        /// <summary>
        /// Compares two rows by the Category or Property text, as chosen at construction.
        /// </summary>
        private class PropertyGridRowExtComparer : IComparer<LocalizableProperty>
        {
            //sort field - Category or Property - unfortunatelly reflexivity doesn't work
            public enum SortingFields
            {
                CATEGORY,
                PROPERTY
            }

            //sort order - asc or desc
            public enum SortAscDesc
            {
                ASC,
                DESC,
                NONE
            }


            private SortingFields m_SortField;
            private SortAscDesc m_AscDesc;



            public PropertyGridRowExtComparer(
                SortingFields sortField,
                SortAscDesc ascDesc)
            {
                m_SortField = sortField;
                m_AscDesc = ascDesc;
            }



            public int Compare(LocalizableProperty r1, LocalizableProperty r2)
            {
                int result = 0;

                if (m_SortField == SortingFields.CATEGORY)
                {
                    result = r1.Category.CompareTo(r2.Category);
                }
                else if (m_SortField == SortingFields.PROPERTY)
                {
                    result = r1.Property.CompareTo(r2.Property);
                }


                if (m_AscDesc == SortAscDesc.DESC)
                {
                    // Descending reverses the sign of the same comparison.
                    result = -result;
                }

                return result;
            }
        }

        #endregion

        #endregion




        #region GUI

        /// <summary>
        /// Set the destription and name fields of the control to selected property
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection dgvSelectedRows = dataGridView.SelectedRows;

            if (dgvSelectedRows.Count > 0)
            {
                // MultiSelect is off and selection is by full row, so there is at most one
                // selected row.
                DataGridViewRow dgvr = dataGridView.SelectedRows[0];
                LocalizableProperty prop = (LocalizableProperty)dgvr.DataBoundItem;

                // A row with no description leaves the panel showing the previously selected
                // property.
                if (!string.IsNullOrEmpty(prop.Description))
                {
                    labelPropertyName.Text = prop.Property;
                    labelPropertyDescription.Text = prop.Description;
                }
            }
        }


        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataGridViewCell dgvc = dataGridView[e.ColumnIndex, e.RowIndex];
                DataGridViewRow dgvr = dgvc.OwningRow;

                LocalizableProperty prop = (LocalizableProperty)dgvr.DataBoundItem;


                // The image is chosen from the row's state each time the cell is formatted, so it
                // follows IsExpanded and IsCollectionExpanded whatever value the cell holds.
                if (dgvc is DataGridViewImageCell)
                {
                    if (prop.IsCategory)
                    {
                        if (prop.IsExpanded)
                        {
                            e.Value = imageList.Images[IMAGE_INDEX_MINUS];
                        }
                        else
                        {
                            e.Value = imageList.Images[IMAGE_INDEX_PLUS];
                        }
                    }
                    else if (prop.IsCollection)
                    {
                        if (prop.IsCollectionExpanded)
                        {
                            e.Value = imageList.Images[IMAGE_INDEX_MINUS_COLLECTION];
                        }
                        else
                        {
                            e.Value = imageList.Images[IMAGE_INDEX_PLUS_COLLECTION];
                        }
                    }
                    else
                    {
                        e.Value = imageList.Images[IMAGE_INDEX_BLANK];
                    }

                }
                else
                {
                    //color only if it is need to
                    //if both are already set, we do not need to do antyhing
                    if (e.ColumnIndex == 2 || prop.IsCategory)
                    {
                        // Color.Empty on the property keeps the grid's default style. Only the
                        // Value column and category rows take the row colors, so the Key column of
                        // a property row stays default.
                        if (!e.CellStyle.BackColor.Equals(prop.BackColor) && !prop.BackColor.Equals(Color.Empty))
                        {
                            e.CellStyle.BackColor = prop.BackColor;
                        }

                        if (!e.CellStyle.ForeColor.Equals(prop.ForeColor) && !prop.ForeColor.Equals(Color.Empty))
                        {
                            e.CellStyle.ForeColor = prop.ForeColor;
                        }


                        if (prop.IsCategory)
                        {
                            // Category rows are drawn bold, in their category colors, in every
                            // text column.
                            dgvc.Style.Font = new Font(
                                dgvc.InheritedStyle.Font,
                                FontStyle.Bold);
                        }
                    }
                }



                //only the categories and the properties without the collection elements
                //have text on
                if (e.ColumnIndex == 2 &&
                    e.Value is IList)
                {
                    // A collection row's own value is the list itself, so it is blanked because
                    // its elements appear as separate rows below. FormattingApplied stops the grid
                    // from formatting it further.
                    e.FormattingApplied = true;
                    e.Value = string.Empty;
                }
            }
            catch
            {
            }
        }


        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dgvrClicked = dataGridView.Rows[e.RowIndex];
            DataGridViewCell dgvcClicked = dgvrClicked.Cells[e.ColumnIndex];

            if (dgvcClicked is DataGridViewImageCell)
            {
                // For a plain property the image cell is blank, and ToggleExpandCollapse changes
                // nothing because the row is neither a category nor a collection.
                ToggleExpandCollapse(dgvcClicked, dgvrClicked);
            }
        }


        #endregion


        #region MODEL

        /// <summary>
        /// Event handler called when rows are add to DataGridView
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int i = 0; i < e.RowCount; i++)
                {
                    DataGridViewRow dgvr = dataGridView.Rows[e.RowIndex + i];

                    //hide all rows marked as NOT Expanded
                    //	we do not need to hide the categories because they are expanded from beginning
                    LocalizableProperty prop = (LocalizableProperty)dgvr.DataBoundItem;
                    // This hides collapsed properties and collection items again after any rebind,
                    // since a new data source builds all rows afresh. Categories are skipped
                    // because their header row must stay visible to be expanded again.
                    if (!prop.IsCategory && !prop.IsExpanded && dgvr.Visible)
                    {
                        dgvr.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }


        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion

    }// public partial class PropertyGridExt
} // namespace Calrito.Controls.PropertyPage
