/*
 * A modal picker that shows the rows of a caller-supplied DataTable in an UltraGrid, lets the user
 * narrow them with a search box, and returns OK with the chosen row active, or Cancel. On load the
 * caller's table is copied and given a SearchField column that joins the values of every field
 * flagged for search, and then it is bound. The grid's InitializeLayout shows only the up to ten
 * configured columns. Each change to the text or to the AND/OR choice goes to a
 * TypeAssistant_Salesorder, and its Idled event rebuilds a LIKE filter on SearchField and rebinds
 * the grid through a fresh DataSet and BindingSource. Enter runs that refresh at once and closes
 * only when exactly one row is selected; a double-click returns OK and Escape returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.Functions
{
    /// <summary>
    /// Callers configure the form through its public fields and tables before showing it, because
    /// Load, InitializeLayout and Shown read them only once each, at those points.
    /// </summary>
    public class search_form_salesorder : Form
    {
        #region Programvariabler

             /// <summary>
             /// Every text or AND/OR change is reported to this object through TextChanged, but
             /// typing never rebinds the grid by itself. Rebinding happens only when the object
             /// raises Idled, which assistant_Idled handles.
             /// </summary>
             TypeAssistant_Salesorder assistant;

            #region UltraGrid configuration

            private UltraGridColumn m_oColumn;

            //SearchFor differentValues...
            public enum SearchDirectionEnum { Down, Up, All };
            public enum SearchContentEnum { AnyPartOfField, WholeField, StartOfField };

            private SearchDirectionEnum searchDirection = SearchDirectionEnum.All;
            private SearchContentEnum searchContent = SearchContentEnum.StartOfField;
            private bool matchCase = false;
        
        #endregion

            #region Grid variable declarations

            /// <summary>
            /// Holds the caller's rows. Load binds only a Copy() of it, so the added SearchField
            /// column, the string conversions and the filtering never alter the caller's table.
            /// </summary>
            public DataTable _dtValgFra = new DataTable();


            /// <summary>
            /// In load_data_to_grid, a non-empty alternative table stops the main list's empty case
            /// from hiding the grid and showing the no-data message.
            /// </summary>
            public System.Data.DataTable dt_select_list_alt = new System.Data.DataTable();
            /// <summary>
            /// This working table is what gets converted, filtered and bound. prepare_search_list
            /// names it SearchList, and single_search_fields uses that name as the BindingSource
            /// DataMember. Its DataRow objects stay the same across refreshes, which lets
            /// MethodInvoker_code find the earlier active row by reference.
            /// </summary>
            DataTable dt_grid = new DataTable();

            /// <summary>
            /// Read in Shown. When true, the form is 1160 wide so the keypad placed at x=794 with
            /// width 356 fits inside it. When false, the form is 800 wide, the keypad would fall
            /// past the edge, and it is hidden as well.
            /// </summary>
            public bool TouchFriendly = false;

            public string btn_alt_list_text_0 = "";
            public string btn_alt_list_text_1 = "";
            public string alert_alt_list_header = "";
            public string alert_alt_list_text = "";
            bool alt_list = false;

            #region field properties
            //Fields
            public string _field1_name = "";
            /// <summary>
            /// Slots 1 to 10 are parallel: the name, title, width, search flag and convert flag of
            /// slot n all describe one column. An empty name switches the whole slot off, and a
            /// non-empty name must be a column key of the bound table.
            /// </summary>
            public string _field2_name = "";
            public string _field3_name = "";
            public string _field4_name = "";
            public string _field5_name = "";
            public string _field6_name = "";
            public string _field7_name = "";
            public string _field8_name = "";
            public string _field9_name = "";
            public string _field10_name = "";
            //Fields Alt
            public string _field1_alt_name = "";
            public string _field2_alt_name = "";
            public string _field3_alt_name = "";
            public string _field4_alt_name = "";
            public string _field5_alt_name = "";
            public string _field6_alt_name = "";
            public string _field7_alt_name = "";
            public string _field8_alt_name = "";
            public string _field9_alt_name = "";
            public string _field10_alt_name = "";
            //Titles
            public string _field1_title = "Felt 1";
            /// <summary>
            /// Header captions. InitializeLayout applies a title only when its slot's name is
            /// non-empty.
            /// </summary>
            public string _field2_title = "Felt 2";
            public string _field3_title = "Felt 3";
            public string _field4_title = "Felt 4";
            public string _field5_title = "Felt 5";
            public string _field6_title = "Felt 6";
            public string _field7_title = "Felt 7";
            public string _field8_title = "Felt 8";
            public string _field9_title = "Felt 9";
            public string _field10_title = "Felt 10";
            //Widths
            public int _field1_width = 100;
            /// <summary>
            /// Starting pixel widths that InitializeLayout gives each visible configured column.
            /// </summary>
            public int _field2_width = 100;
            public int _field3_width = 100;
            public int _field4_width = 100;
            public int _field5_width = 100;
            public int _field6_width = 100;
            public int _field7_width = 100;
            public int _field8_width = 100;
            public int _field9_width = 100;
            public int _field10_width = 100;
            //Locked
            public bool _field1_locked = true;
            public bool _field2_locked = true;
            public bool _field3_locked = true;
            public bool _field4_locked = true;
            public bool _field5_locked = true;
            public bool _field6_locked = true;
            public bool _field7_locked = true;
            public bool _field8_locked = true;
            public bool _field9_locked = true;
            public bool _field10_locked = true;
            //Search
            public bool _field1_search = false;
            /// <summary>
            /// When a flag is true, prepare_search_list adds that slot's value to the row's
            /// SearchField text. The search box can only match values of flagged slots.
            /// </summary>
            public bool _field2_search = false;
            public bool _field3_search = false;
            public bool _field4_search = false;
            public bool _field5_search = false;
            public bool _field6_search = false;
            public bool _field7_search = false;
            public bool _field8_search = false;
            public bool _field9_search = false;
            public bool _field10_search = false;
            //Convert to string
            public bool _field1_convert = true;
            /// <summary>
            /// When a flag is true, single_search_fields changes that slot's column to string
            /// before filtering. ChangeColumnDataType returns early once the column is already a
            /// string, so the work is done on the first non-empty search of each working table.
            /// </summary>
            public bool _field2_convert = true;
            public bool _field3_convert = true;
            public bool _field4_convert = true;
            public bool _field5_convert = true;
            public bool _field6_convert = true;
            public bool _field7_convert = true;
            public bool _field8_convert = true;
            public bool _field9_convert = true;
            public bool _field10_convert = true;
           
            /// <summary>
            /// When non-empty, Shown sorts band 0 ascending by this column key, so it must name an
            /// existing column.
            /// </summary>
            public string _SearchInThisField = "";
            #endregion
            /// <summary>
            /// When true, load_data_to_grid and an empty search box leave the grid unbound, and the
            /// no-data message is suppressed. A non-empty search still binds the filtered rows
            /// through the BindingSource.
            /// </summary>
            public bool empty_grid = false;
            #endregion

            #region Keyboard variable declarations

            /// <summary>
            /// Cleared at the start of every form KeyDown and set after Enter's refresh. Value
            /// changes that arrive after an Enter, before the next key press, therefore queue no
            /// assistant refresh.
            /// </summary>
            bool enter_pressed = false;
            #endregion Keyboard variable declarations

            #region Searc Programvariabler
            int _searchMoreRow = -1;
            string _searchString = "";
            /// <summary>
            /// Both objects are replaced on every refresh. dt_grid belongs to ds_list only for the
            /// length of one bind in single_search_fields.
            /// </summary>
            DataSet ds_list = new DataSet();
            BindingSource bs_list = new BindingSource();
            public bool use_single_search_field = false;
            #endregion



            #region gridpropeties variables
             
             /// <summary>
             /// Snapshot taken in Shown, after the data and the sort are in place. It is passed to
             /// the column chooser helper as the current layout.
             /// </summary>
             byte[] grid_display = new byte[0];
             /// <summary>
             /// Snapshot taken in InitializeLayout, after the code-built settings and before the
             /// layout stored under this form's Name is loaded. It is handed to the column chooser
             /// as its second layout.
             /// </summary>
             byte[] df_grid_display = new byte[0];
            #endregion gridpropeties variables
#endregion Programvariabler



            #region Program SelectFromGridForm kode


            public search_form_salesorder()
            {
                // The designer controls must exist first, because the Idled handler and all later
                // handlers use them.
                InitializeComponent();

                // The Idled handler is attached here, before Load runs. Load's assignment to
                // searchtext_method raises ValueChanged and so already reports a change to the
                // assistant.
                assistant = new TypeAssistant_Salesorder(200);
                assistant.Idled += new EventHandler(assistant_Idled);

            }


            #region == Programloaders ==
            /// <summary>
            /// Setting searchtext_method to AND inside Load overrides the designer's checked OR
            /// item. Through ValueChanged it also queues a first assistant refresh right after the
            /// initial bind.
            /// </summary>
            private void SelectFromGridForm_Load(object sender, EventArgs e)
            {
                // KeyPreview lets SelectFromGridForm_KeyDown see Enter and Escape even while the
                // search box or the grid has focus.
                KeyPreview = true;

                //Til typeassistant
               
                searchtext_method.Value = "AND";

                // The previous working table is emptied before it is replaced. prepare_search_list
                // must run before the bind, so the SearchField column and the SearchList table
                // name exist when the filters later use them.
                dt_grid.Clear();
                dt_grid = _dtValgFra.Copy();
                prepare_search_list(dt_grid);

                load_data_to_grid(dt_grid);
                

            }

            /// <summary>
            /// The parameter shadows the dt_grid field. Load passes that field, so both refer to
            /// the same table.
            /// </summary>
            private void load_data_to_grid(DataTable dt_grid)
            {
                // The grid is unbound first, so with empty_grid set it ends up with no source
                // instead of keeping an earlier one.
                gridValgFrom.DataSource = null;
                if (!empty_grid)
                    gridValgFrom.DataSource = dt_grid;
                gridValgFrom.Selected.Rows.Clear();
                gridValgFrom.ActiveRow = null;
                // Activating and selecting row 0 lets Enter accept the first row without a click,
                // because KeyDown needs exactly one selected row and an active row.
                if (gridValgFrom.Rows.Count > 0)
                {
                    gridValgFrom.Rows[0].Activate();
                    gridValgFrom.Rows[0].Selected = true;
                    gridValgFrom.Focus();
                }
                else
                {
                    // When the main list is empty but an alternative list has rows, the method
                    // returns quietly. The grid stays visible and no message is shown.
                    if (dt_select_list_alt.Rows.Count > 0)
                    {
                  
                        return;
                    }


                    // This is the empty case: the grid was bound, has no rows and no alternative
                    // list exists. The grid is hidden and the user is told there is nothing to
                    // choose.
                    if (!empty_grid && gridValgFrom.Rows.Count == 0 && dt_select_list_alt.Rows.Count == 0)
                    {
                        gridValgFrom.Visible = false;
                        //Spørgsmål..
                        LandaroMessageBox.Show("Der findes ingen data at vælge?\nTilføj data og prøv igen.", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    
                    }
                    
                }
            }
           
            
            #endregion == Programloaders ==



            #region == Shown event brugt til at gridsøgning ==
            /// <summary>
            /// Enter refilters at once, then accepts the selection or complains that nothing is
            /// selected. Escape cancels. Every other key only clears enter_pressed.
            /// </summary>
            private void SelectFromGridForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {

                enter_pressed = false;
                if (e.KeyCode == Keys.Return)
                {
                    try
                    {
                        string search_like_pre = "%";
                        // When called on the UI thread, Invoke runs the delegate synchronously, so
                        // the grid is refiltered before the selection check below. Passing false
                        // keeps the record that was active before the refresh instead of jumping
                        // to row 0.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MethodInvoker_code(search_like_pre, false);
                        }));
                    }
                    catch (Exception ex)
                    {
                        // A failed refresh is swallowed, and the selection check still runs on
                        // whatever the grid shows.
                        string strEx = ex.Message;
                    }

                    // Set after the refresh, so value changes caused by Enter itself do not queue
                    // a second assistant refresh.
                    enter_pressed = true;

                    // The dialog closes as OK only with exactly one selected row and an active
                    // row. The caller reads the choice from the public gridValgFrom after the
                    // dialog returns.
                    if (gridValgFrom.Selected.Rows.Count == 1 && gridValgFrom.ActiveRow != null)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Ingen linje er markeret som valg!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape ends the dialog as Cancel whatever is selected.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }

            /// <summary>
            /// Runs once the form is visible, after Load has bound the data and InitializeLayout
            /// has built the columns.
            /// </summary>
            private void SelectFromGridForm_Shown(object sender, EventArgs e)
            {
                //Gemmer grid display
                grid_display = ultragrid.get_displaylayout(gridValgFrom);

                // Clearing SortedColumns first removes any earlier sort. The Add arguments ask for
                // an ascending sort without group-by, and RefreshSort applies it to the rows
                // already loaded.
                if (_SearchInThisField != "")
                {
                    gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Clear();
                    gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Add(_SearchInThisField, false, false);
                    gridValgFrom.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);



                }

                // The form size is chosen here, after the designer's 1160 width, so the keypad
                // appears only in touch mode.
                if (TouchFriendly)
                {
                    this.Size = new Size(1160, 600);
                    TouchKeyNumbersWhite.Visible = true;
                }
                else
                {
                    this.Size = new Size(800, 600);
                    TouchKeyNumbersWhite.Visible = false;


                }


            }


        
            /// <summary>
            /// Runs when the grid gets a data source. It hides every column, then shows and
            /// arranges only the configured slots, and finally applies the shared override settings
            /// and the saved layout.
            /// </summary>
            private void gridValgFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
            {

                int _colOrdinal = 0;



                // Row selectors are turned on here, although the designer sets them off.
                gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

                UltraGridBand oBand = e.Layout.Bands[0];
                // All columns, SearchField included, start hidden, unsortable by indicator, absent
                // from the column chooser and at least 20 pixels wide. Only named slots are
                // revealed below.
                for (int colNo = 0; colNo <= oBand.Columns.Count - 1; colNo++)
                {
                    oBand.Columns[colNo].Hidden = true;
                    GridFilter.@default = oBand.Columns[colNo];
                    oBand.Columns[colNo].SortIndicator = SortIndicator.Disabled;
                    oBand.Columns[colNo].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    oBand.Columns[colNo].MinWidth = 20;
                }
                
            // _colOrdinal counts only configured slots, so empty slots leave no gaps. For example,
            // if only fields 1 and 3 are named, they get visible positions 1 and 2.
            if (!string.IsNullOrEmpty(_field1_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].Header.Caption = _field1_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].Width = _field1_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].Hidden = false;

                // The grid's filter row (FilterUIType FilterRow in the designer) defaults to
                // Contains for shown columns, and re-including a column in the chooser lets the
                // user hide and show it again.
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field2_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].Header.Caption = _field2_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].Width = _field2_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field2_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field3_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].Header.Caption = _field3_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].Width = _field3_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field3_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field4_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].Header.Caption = _field4_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].Width = _field4_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field4_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field5_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].Header.Caption = _field5_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].Width = _field5_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field5_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field6_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].Header.Caption = _field6_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].Width = _field6_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field6_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field7_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].Header.Caption = _field7_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].Width = _field7_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field7_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field8_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].Header.Caption = _field8_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].Width = _field8_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field8_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field9_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].Header.Caption = _field9_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].Width = _field9_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field9_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

            if (!string.IsNullOrEmpty(_field10_name))
            {
                ++_colOrdinal;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].Header.Caption = _field10_title;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].Width = _field10_width;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].Header.VisiblePosition = _colOrdinal;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].Hidden = false;

                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridValgFrom.DisplayLayout.Bands[0].Columns[_field10_name].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }

              

               // Single row selection with whole-row clicks replaces the designer's
               // EditAndSelectText. A click therefore selects a row, which is what Enter's
               // single-selection check needs.
               e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
               e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

               gridValgFrom.DisplayLayout.Override.AllowColMoving = AllowColMoving.WithinGroup;
               gridValgFrom.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;

               // Order matters: the default snapshot on the next line is taken after these
               // settings, and only then does sel_displaylayout load the layout stored under this
               // form's Name.
               ultragrid.set_grid_override_settings(gridValgFrom, true, true, true, true);

               //Gemmer grid display
               df_grid_display = ultragrid.get_displaylayout(gridValgFrom);
               //Loader først det gemte grid layout
               ultragrid.sel_displaylayout(gridValgFrom, this.Name);

            }

            
            /// <summary>
            /// A double-click returns OK immediately, without the single-selection check that Enter
            /// applies.
            /// </summary>
            private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        #region -- Column chooser  --


             /// <summary>
             /// The column chooser helper receives the current snapshot from Shown, the default
             /// snapshot from InitializeLayout and the form Name the saved layout is stored under.
             /// </summary>
             private void gridValgFrom_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
             {
                 GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridValgFrom, this.Name, e, df_grid_display);

             }



        #endregion
            
            #endregion == Shown event brugt til at gridsøgning ==



            #region == Gridsøgning ==

            /// <summary>
            /// Scans the grid's rows from _fromRowNo, in the grid's row order. On the first match
            /// it activates and selects that row and returns 1; otherwise it returns 0. Any earlier
            /// selection is cleared first, even when nothing matches.
            /// </summary>
            public static int SearchData(int _rownumber, string _findrow, UltraGrid _gridToSearch, int _fromRowNo)
            {
               
                _gridToSearch.Selected.Rows.Clear();
                // A start of -1 means "from the top" and becomes row 0.
                if (_fromRowNo == -1)
                {
                    _fromRowNo = 0;
                }

                // An empty search string skips every scan and returns 0.
                if (_findrow != "")
                {

                    // A prefix of 1/, 2/ or 3/ chooses cell 0, 1 or 2 and is stripped before
                    // comparing, and a cell matches when it starts with the rest. For example,
                    // "2/AB" matches a row whose second cell is "ABC".
                    if (_findrow.StartsWith("1/"))
                    {
                        _findrow = _findrow.Remove(0, 2);
                        for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                        {

                            if (_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[0].Value.ToString().StartsWith(_findrow))
                            {
                                _rownumber = _gridToSearch.Rows[i].ListIndex;
                                _gridToSearch.Rows[i].Activate();
                                _gridToSearch.Rows[i].Selected = true;

                                return 1;
                            }

                        }

                    }
                    else if (_findrow.StartsWith("2/"))
                    {
                        _findrow = _findrow.Remove(0, 2);
                        for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                        {

                            if (_gridToSearch.Rows[i].Cells[1].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[1].Value.ToString().StartsWith(_findrow))
                            {
                                _rownumber = _gridToSearch.Rows[i].ListIndex;
                                _gridToSearch.Rows[i].Activate();
                                _gridToSearch.Rows[i].Selected = true;

                                return 1;
                            }

                        }
                    }
                    else if (_findrow.StartsWith("3/"))
                    {
                        _findrow = _findrow.Remove(0, 2);
                        for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                        {

                            if (_gridToSearch.Rows[i].Cells[2].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[2].Value.ToString().StartsWith(_findrow))
                            {
                                _rownumber = _gridToSearch.Rows[i].ListIndex;
                                _gridToSearch.Rows[i].Activate();
                                _gridToSearch.Rows[i].Selected = true;

                                return 1;
                            }

                        }
                    }
                    else
                    {
                        // Without a prefix, only an exact match of the whole first cell counts.
                        // For example, "AB" does not match "ABC" here.
                        for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                        {
                            if (_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow)
                            {
                                _rownumber = _gridToSearch.Rows[i].ListIndex;
                                _gridToSearch.Rows[i].Activate();
                                _gridToSearch.Rows[i].Selected = true;

                                return 1;
                            }

                        }

                    }

                }






                return 0;
            }

            private bool Match(string userString, string cellValue)
            {
                if (!matchCase)
                {
                    userString = userString.ToUpper();
                    cellValue = cellValue.ToUpper();

                }

                if (this.searchContent == SearchContentEnum.AnyPartOfField)
                {
                    if (userString.Length > cellValue.Length)
                        return false;
                    else if (userString.Length == cellValue.Length)
                    {
                        if (userString == cellValue)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        for (int i = 0; i <= (cellValue.Length - userString.Length); i++)
                        {
                            if (userString == cellValue.Substring(i, userString.Length))
                                return true;

                        }

                        return false;
                    }
                }
                else if (this.searchContent == SearchContentEnum.WholeField)
                {
                    if (userString == cellValue)
                        return true;
                    else
                        return false;
                }
                else if (this.searchContent == SearchContentEnum.StartOfField)
                {
                    if (userString.Length >= cellValue.Length)
                    {
                        if (userString.Substring(0, cellValue.Length) == cellValue)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        if (cellValue.Substring(0, userString.Length) == userString)
                            return true;
                        else
                            return false;
                    }

                }
                else
                    return false;
            }

            private bool MatchText(UltraGridRow oRow, UltraGrid _thisDropDown, string _searchString)
            {
                if (oRow == null)
                    return false;
                else
                {
                    string _sw = _SearchInThisField;
                    bool _dummy = true;
                    if (_thisDropDown.DisplayLayout.Bands[0].Columns.Exists(_sw))
                        _dummy = false;

                    if (_dummy)
                    {
                        foreach (UltraGridColumn oColumn in _thisDropDown.DisplayLayout.Bands[0].Columns)
                        {
                            if (oRow.Cells[oColumn.Key].Value != null)
                            {
                                if (Match(_searchString, oRow.Cells[oColumn.Key].Value.ToString()))
                                {
                                    this.m_oColumn = oColumn;
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        UltraGridColumn oColumn = _thisDropDown.DisplayLayout.Bands[0].Columns[_sw];
                        if (oRow.Cells[oColumn.Key].Value != null)
                        {
                            if (Match(_searchString, oRow.Cells[oColumn.Key].Value.ToString()))
                            {
                                this.m_oColumn = oColumn;
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }

            private void Search(UltraGrid _thisDropDown, string _searchString)
            {
                UltraGridRow oRow = _thisDropDown.ActiveRow;
                if (oRow == null)
                    oRow = _thisDropDown.GetRow(ChildRow.First);

                if (this.searchDirection == SearchDirectionEnum.Down)
                {
                    while (oRow != null)
                    {
                        oRow = oRow.GetSibling(SiblingRow.Next);
                        if (MatchText(oRow, _thisDropDown, _searchString))
                        {
                            _thisDropDown.ActiveRow = oRow;
                            _thisDropDown.ActiveRow.Selected = true;
                            return;
                        }
                    }
                }
                else if (this.searchDirection == SearchDirectionEnum.Up)
                {
                    while (oRow != null)
                    {
                        oRow = oRow.GetSibling(SiblingRow.Previous);
                        if (MatchText(oRow, _thisDropDown, _searchString))
                        {
                            _thisDropDown.ActiveRow = oRow;
                            _thisDropDown.ActiveRow.Selected = true;
                            return;
                        }
                    }
                }
                else if (this.searchDirection == SearchDirectionEnum.All)
                {
                    while (oRow != null)
                    {
                        oRow = oRow.GetSibling(SiblingRow.Next);
                        if (MatchText(oRow, _thisDropDown, _searchString))
                        {
                            _thisDropDown.ActiveRow = oRow;
                            _thisDropDown.ActiveRow.Selected = true;
                            return;
                        }
                    }
                    oRow = _thisDropDown.GetRow(ChildRow.First);
                    while (oRow != null)
                    {
                        if (MatchText(oRow, _thisDropDown, _searchString))
                        {

                            _thisDropDown.ActiveRow = oRow;
                            _thisDropDown.ActiveRow.Selected = true;
                            return;
                        }
                        oRow = oRow.GetSibling(SiblingRow.Next);
                    }
                }
            }

            #endregion Gridsøgning




            /// <summary>
            /// Up and Down in the search box move the grid's active row, so the user can pick a row
            /// without moving focus away from the text.
            /// </summary>
            private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
            {

                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    gridValgFrom.PerformAction(UltraGridAction.BelowRow);
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    gridValgFrom.PerformAction(UltraGridAction.AboveRow);
                }

            }


            // helper function to change the type of a column
            public static bool ChangeColumnDataType(DataTable table, string columnname, Type newtype)
            {
                // A missing column returns false and changes nothing. This includes the empty name
                // of an unused slot, which single_search_fields passes for every slot whose
                // convert flag is set.
                if (!table.Columns.Contains(columnname))
                    return false;

                DataColumn column = table.Columns[columnname];
                // A column that already has the target type is left alone and counts as success.
                // Repeated searches therefore stop converting after the first one.
                if (column.DataType == newtype) return true;

                try
                {
                    // The values are copied into a new column, the old column is removed and the
                    // new one renamed. The converted column therefore ends up last in
                    // table.Columns. Any failure while adding, removing or renaming is caught
                    // below and returns false.
                    DataColumn newcolumn = new DataColumn("temporary", newtype);
                    table.Columns.Add(newcolumn);
                    foreach (DataRow row in table.Rows)
                    {
                        try
                        {
                            // A value that Convert.ChangeType cannot handle is skipped, and that
                            // row keeps the new column's DBNull instead of stopping the whole
                            // conversion.
                            row["temporary"] = Convert.ChangeType(row[columnname], newtype);
                        }
                        catch
                        {
                        }
                    }
                    table.Columns.Remove(columnname);
                    newcolumn.ColumnName = columnname;
                }
                catch (Exception)
                {
                    // Errors outside the per-row conversion end the method with false.
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Both the search box's and the AND/OR option set's ValueChanged arrive here, so
            /// switching between AND and OR refilters just as typing does.
            /// </summary>
            private void tbSearchText_TextChanged(object sender, EventArgs e)
            {

                if (!enter_pressed)
                    assistant.TextChanged();
            
            }

            /// <summary>
            /// Raised by the assistant. It refreshes the grid and always selects the first filtered
            /// row, because the user is still typing.
            /// </summary>
            private void assistant_Idled(Object sender, EventArgs e)
            {
                try
                {   
                    string search_like_pre = "%";
                    // Invoke runs the refresh on the form's thread whichever thread raises Idled.
                    // Any exception from the refresh or from Invoke is swallowed.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MethodInvoker_code(search_like_pre, true);
                    }));
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                }
            }

            private void MethodInvoker_code(string search_like_pre, bool select_first_row)
            {
                // A DataTable can belong to only one DataSet, so dt_grid is detached from the old
                // set before single_search_fields adds it to the new one.
                if (ds_list.Tables.Contains("SearchList"))
                    ds_list.Tables.Remove("SearchList");

                // The active record is kept so that a refresh triggered by Enter puts the
                // cursor back on the same record in the newly filtered rows.
                DataRow _srchRow = null;

                // The active record is read before the grid is unbound, because setting DataSource
                // to null below leaves the grid without rows.
                if (gridValgFrom.ActiveRow != null && gridValgFrom.ActiveRow.ListObject is DataRowView)
                    _srchRow = ((DataRowView)gridValgFrom.ActiveRow.ListObject).Row;

                // A new DataSet and BindingSource are made for every refresh, so no earlier
                // DataMember or Filter remains.
                ds_list.Tables.Clear();
                ds_list = new DataSet();
                bs_list = new BindingSource();

                // The grid stays unbound if single_search_fields fails, because that method
                // swallows its exceptions.
                gridValgFrom.DataSource = null;
               
                    single_search_fields();

                // Whatever the rebind selected is discarded, so the branch below alone decides the
                // selection.
                gridValgFrom.Selected.Rows.Clear();
                gridValgFrom.ActiveRow = null;

                // With true, as from typing, the first filtered row becomes active; with no rows,
                // nothing is selected. With false, as from Enter, the earlier record is looked up
                // instead.
                if (select_first_row)
                {
                    if (gridValgFrom.Rows.Count > 0)
                    {
                        gridValgFrom.Rows[0].Activate();
                        gridValgFrom.Rows[0].Selected = true;
                    }
                }
                else
                {
                    // The saved record is restored only if it is still among the filtered rows;
                    // otherwise nothing is selected and Enter then shows the no-selection message.
                    foreach (UltraGridRow _row in gridValgFrom.Rows)
                    {
                        // Rows are compared by DataRow reference. This works because every refresh
                        // filters the same dt_grid rows rather than copies of them.
                        if (_srchRow != null && _row.ListObject is DataRowView && ((DataRowView)_row.ListObject).Row == _srchRow)
                        {
                            _row.Activate();
                            _row.Selected = true;
                            break;
                        }
                    }
                }
            }
            
            /// <summary>
            /// Builds the row filter from the search text and binds the grid to it. An empty box
            /// binds dt_grid unfiltered instead.
            /// </summary>
            private void single_search_fields()
            {
                // Any non-empty text is filtered, even text made only of spaces. Such text yields
                // no terms, an empty Filter, and so all rows.
                if (tbSearchText.Text.Length >= 1)
                {
                    try
                    {

                        // Each slot whose convert flag is set is turned into a string column.
                        // Unnamed slots fall through ChangeColumnDataType's missing-column check.
                        if (_field1_convert) ChangeColumnDataType(dt_grid, _field1_name, typeof(string));
                        if (_field2_convert) ChangeColumnDataType(dt_grid, _field2_name, typeof(string));
                        if (_field3_convert) ChangeColumnDataType(dt_grid, _field3_name, typeof(string));
                        if (_field4_convert) ChangeColumnDataType(dt_grid, _field4_name, typeof(string));
                        if (_field5_convert) ChangeColumnDataType(dt_grid, _field5_name, typeof(string));
                        if (_field6_convert) ChangeColumnDataType(dt_grid, _field6_name, typeof(string));
                        if (_field7_convert) ChangeColumnDataType(dt_grid, _field7_name, typeof(string));
                        if (_field8_convert) ChangeColumnDataType(dt_grid, _field8_name, typeof(string));
                        if (_field9_convert) ChangeColumnDataType(dt_grid, _field9_name, typeof(string));
                        if (_field10_convert) ChangeColumnDataType(dt_grid, _field10_name, typeof(string));

                        
                        string _wc = "";

                        //(0174) | (0174 Test) "00124 Test" (00124 | Test)
                        string _searchText = " " + tbSearchText.Text + " ";


                        // The space padding is removed before the split, so the plain case yields
                        // words such as "ab" and "cd" from "ab cd". Runs of spaces produce empty
                        // entries, which the loop below skips.
                        string[] _searchTxt_array = _searchText.Trim().Split(' ');

                        // Quoted phrases are detected only when the padded text has both a
                        // space-quote and a quote-space. The padding lets a quote at the very
                        // start or end count, so "\"a b\"" is treated as one phrase "a b".
                        if (_searchText.IndexOf(" \"", StringComparison.InvariantCultureIgnoreCase) != -1 && _searchText.IndexOf("\" ", StringComparison.InvariantCultureIgnoreCase) != -1)
                        {
                            //för mellanslag

                            string _rb = rebuild_search_array(_searchText);

                            _searchTxt_array = _rb.Trim().Split('|');

                        }


                        // Terms are joined with the option set's data value. For "ab cd" with AND
                        // the filter is "(SearchField LIKE '%ab%') AND (SearchField LIKE '%cd%')";
                        // with OR, a row needs only one of the terms.
                        foreach (string _str in _searchTxt_array)
                        {
                            if (!String.IsNullOrEmpty(_str))
                            {

                                if (!String.IsNullOrEmpty(_wc))
                                    _wc += " " + searchtext_method.Value + " ";

                                // Every term is matched anywhere in SearchField. The escaping
                                // keeps a term's own wildcard characters and quotes literal inside
                                // the LIKE pattern.
                                _wc += "(SearchField" + " LIKE '%" + escape_like_value(_str) + "%')";
                            }

                        }

                        string _sortCol = _field1_name + " DESC";
         
                        //Puts the data from the display grid into the grids datasource.
                        ds_list.Tables.Add(dt_grid);
                        // AcceptChanges commits any pending row changes in dt_grid before it is
                        // bound.
                        ds_list.AcceptChanges();

                        bs_list.DataSource = null;
                        // DataMember must equal dt_grid's TableName, which prepare_search_list set
                        // to SearchList. The Filter becomes the row filter of the view the grid
                        // displays.
                        bs_list.DataSource = ds_list;
                        bs_list.DataMember = "SearchList";
                        bs_list.Filter = _wc;

                        // Binding goes through bs_list, so the grid shows only the rows that pass
                        // _wc.
                        gridValgFrom.SetDataBinding(bs_list, "");

                        // dt_grid is detached again right after binding, so the next refresh can
                        // add it to a fresh DataSet.
                        if (ds_list.Tables.Contains("SearchList"))
                            ds_list.Tables.Remove("SearchList");
                    }
                    catch (Exception ex)
                    {
                        // An invalid filter or a failed conversion is swallowed, and the grid
                        // keeps the null DataSource its caller set.
                        string strEx = ex.Message;
                    }
                }
                else
                {
                    // An empty search box shows every row of dt_grid, unless empty_grid keeps the
                    // grid unbound.
                    if (!empty_grid)
                        gridValgFrom.DataSource = dt_grid;
                }

            }

        /// <summary>
        /// Splits search text into quoted phrases followed by single words, joined by '|'. For
        /// example, " 0174 \"00124 Test\" " gives "00124 Test|0174". Runs of spaces leave empty
        /// entries, which single_search_fields skips.
        /// </summary>
        private string rebuild_search_array(string str_array)
        {
            // The non-greedy pattern takes each pair of quotes as one phrase. Only the text
            // between the quotes is kept.
            string _res = String.Join("|", Regex.Matches(str_array, "\"(.+?)\"").Cast<Match>().Select(m => m.Groups[1].Value));

            string[] _srchArr = _res.ToString().Trim().Split('|');

            foreach (string _arrStr in _srchArr)
            {
                // Each quoted phrase, quotes included, is removed from the input, so its words are
                // not added a second time as separate terms.
                str_array = str_array.Replace("\"" + _arrStr + "\"", "");
            }

       
            // The phrases come first; the remaining text is trimmed and its spaces turned into
            // separators, so every leftover word becomes its own term.
            return _res + "|" + str_array.Trim().Replace(" ", "|");



        }

        /// <summary>
        /// Makes a value usable inside a single-quoted LIKE pattern of a DataColumn filter. For
        /// example, "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string escape_like_value(string value)
        {
            StringBuilder _sb = new StringBuilder();
            foreach (char _ch in value)
            {
                // The wildcards * and %, and the brackets themselves, are wrapped in brackets so
                // they match literally. A single quote is doubled so it does not end the string
                // literal.
                if (_ch == '*' || _ch == '%' || _ch == '[' || _ch == ']')
                    _sb.Append('[').Append(_ch).Append(']');
                else if (_ch == '\'')
                    _sb.Append("''");
                else
                    _sb.Append(_ch);
            }
            return _sb.ToString();
        }

        private void single_search_fields_old()
        {
            if (tbSearchText.Text.Length >= 1)
            {
                try
                {
                    
                    if (_field1_convert) ChangeColumnDataType(dt_grid, _field1_name, typeof(string));
                    if (_field2_convert) ChangeColumnDataType(dt_grid, _field2_name, typeof(string));
                    if (_field3_convert) ChangeColumnDataType(dt_grid, _field3_name, typeof(string));
                    if (_field4_convert) ChangeColumnDataType(dt_grid, _field4_name, typeof(string));
                    if (_field5_convert) ChangeColumnDataType(dt_grid, _field5_name, typeof(string));
                    if (_field6_convert) ChangeColumnDataType(dt_grid, _field6_name, typeof(string));
                    if (_field7_convert) ChangeColumnDataType(dt_grid, _field7_name, typeof(string));
                    if (_field8_convert) ChangeColumnDataType(dt_grid, _field8_name, typeof(string));
                    if (_field9_convert) ChangeColumnDataType(dt_grid, _field9_name, typeof(string));
                    if (_field10_convert) ChangeColumnDataType(dt_grid, _field10_name, typeof(string));

                    //Builds last part of search "where statement".
                   
                    string _sortCol = "";

                string _wc = "";
                if (_field1_search) _wc = _wc + "(" + _field1_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";

                if (_field2_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field2_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field3_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field3_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field4_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field4_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field5_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field5_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field6_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field6_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field7_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field7_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field8_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field8_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field9_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field9_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                if (_field10_search)
                {
                    if (!String.IsNullOrEmpty(_wc)) _wc += " OR ";
                    _wc = _wc + "(" + _field10_name + " LIKE '%" + escape_like_value(tbSearchText.Text) + "%')";
                }

                _sortCol = _field1_name + " DESC";

                    //Puts the data from the display grid into the grids datasource.
                    ds_list.Tables.Add(dt_grid);
                    ds_list.AcceptChanges();

                    bs_list.DataSource = null;
                    bs_list.DataSource = ds_list;
                    bs_list.DataMember = "SearchList";
                    bs_list.Filter = _wc;
                   
                    gridValgFrom.SetDataBinding(bs_list, "");

                    if (ds_list.Tables.Contains("SearchList"))
                        ds_list.Tables.Remove("SearchList");
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                }
            }
            else
            {
                if (!empty_grid)
                    gridValgFrom.DataSource = dt_grid;
            }

        }

            private void tbx_enter(object sender, EventArgs e)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor _txt = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                _txt.SelectionStart = 0;
                _txt.SelectionLength = _txt.Text.Length;
            }

            private void ultraButton1_Click(object sender, EventArgs e)
            {
                UltraGridColumn _ug = gridValgFrom.DisplayLayout.Bands[0].Columns[_field1_name];
                ColumnFilter cf = _ug.Band.ColumnFilters[_ug];
                cf.ClearFilterConditions();
                cf.FilterConditions.Add(FilterComparisionOperator.Contains, "00034");


            }

            private void btn_load_alternativ_list_Click(object sender, EventArgs e)
            {
                if (!alt_list)
                {
                    if (LandaroMessageBox.Show(alert_alt_list_text, alert_alt_list_header, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        dt_grid.Clear();
                        dt_grid = dt_select_list_alt.Copy();
                        prepare_search_list(dt_grid);
                        alt_list = true;
                    }
                }
                else
                {
                    dt_grid.Clear();
                    dt_grid = _dtValgFra.Copy();
                    prepare_search_list(dt_grid);
                    alt_list = false;
                }

                try
                {
                    string search_like_pre = "%";
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MethodInvoker_code(search_like_pre, true);
                    }));
                }
                catch (Exception ex)
                {
                    string strEx = ex.Message;
                }
            }

            /// <summary>
            /// Adds the SearchField column that the filter matches against. It must get a table
            /// that has no SearchField column yet, which holds because it always receives a fresh
            /// Copy.
            /// </summary>
            private void prepare_search_list(DataTable dt)
            {
                // The SearchList name is what single_search_fields uses as the BindingSource
                // DataMember.
                dt.TableName = "SearchList";
                dt.Columns.Add("SearchField", typeof(string));
                // These are parallel arrays by slot, so index i pairs the name of slot i+1 with
                // its search flag.
                string[] _names = { _field1_name, _field2_name, _field3_name, _field4_name, _field5_name, _field6_name, _field7_name, _field8_name, _field9_name, _field10_name };
                bool[] _search = { _field1_search, _field2_search, _field3_search, _field4_search, _field5_search, _field6_search, _field7_search, _field8_search, _field9_search, _field10_search };
                foreach (DataRow dr in dt.Rows)
                {
                    string _searchField = "";
                    // Values are joined without a separator, and DBNull gives an empty string. For
                    // example, flagged fields "00124" and "Test" produce "00124Test". Unnamed,
                    // missing or unflagged slots add nothing.
                    for (int i = 0; i < _names.Length; i++)
                        if (!String.IsNullOrEmpty(_names[i]) && dt.Columns.Contains(_names[i]) && _search[i])
                            _searchField += Convert.ToString(dr[_names[i]]);
                    dr["SearchField"] = _searchField;
                }
            }

            /// <summary>
            /// Turns presses on the on-screen keypad into input for the search box.
            /// </summary>
            private void TouchKeyNumbersWhite_UserKeyPressedNumbers(object sender, TouchKeyBoard.KeyboardEventArgsNumbers e)
            {
          
                    // Focus and the caret go to the end of the search box first, so SendKeys types
                    // after any existing text.
                    tbSearchText.Focus();
                    tbSearchText.SelectionStart = tbSearchText.Text.Length;
                    tbSearchText.SelectionLength = 0;

                    if (e.KeyboardKeyPressed.StartsWith("actionbutton_"))
                    {
                        // Because of the StartsWith check, the marker sits at index 0, so _seld is
                        // the whole key string.
                        string _seld = e.KeyboardKeyPressed.Substring(e.KeyboardKeyPressed.IndexOf("actionbutton_"), e.KeyboardKeyPressed.Length - e.KeyboardKeyPressed.IndexOf("actionbutton_"));

                        switch (_seld)
                        {
                            case "actionbutton_clear":
                            // Both clear variants only empty the box, and that empty text then
                            // flows through ValueChanged like a normal edit.
                            case "actionbutton_clear{ENTER}":

                                tbSearchText.Text = "";

                                break;

                            default:
                                // Sent keys reach the focused search box. With KeyPreview on they
                                // also pass through the form's KeyDown, so an Enter key string
                                // acts like a real Enter.
                                SendKeys.SendWait(e.KeyboardKeyPressed);
                                break;
                        }
                    }
                    else
                        SendKeys.SendWait(e.KeyboardKeyPressed);

       
    
            }




        #endregion Code


        #region Windows Form Designer generated code

        /// <summary>
        /// Owns designer components such as the form manager, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel Left_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet searchtext_method;
        private Infragistics.Win.Misc.UltraLabel lbl_search;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        private TouchKeyBoard.TouchKeyNumbersWhite TouchKeyNumbersWhite;

        /// <summary>
        /// Disposes the designer's component container when disposing is requested, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the search box's and the option set's ValueChanged both go to
        /// tbSearchText_TextChanged. The option items' data values AND and OR are the words placed
        /// between LIKE terms. The form is laid out 1160 wide, with the keypad to the right of the
        /// 784-wide left panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(search_form_salesorder));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.Left_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_search = new Infragistics.Win.Misc.UltraLabel();
            this.searchtext_method = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.TouchKeyNumbersWhite = new TouchKeyBoard.TouchKeyNumbersWhite();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.Left_Panel.ClientArea.SuspendLayout();
            this.Left_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // Left_Panel
            // 
            this.Left_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.Left_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.Left_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Left_Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Left_Panel.Location = new System.Drawing.Point(8, 32);
            this.Left_Panel.Name = "Left_Panel";
            this.Left_Panel.Size = new System.Drawing.Size(784, 560);
            this.Left_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 89);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(784, 471);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridValgFrom.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(784, 471);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            this.gridValgFrom.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridValgFrom_BeforeColumnChooserDisplayed);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.ClientArea.Controls.Add(this.lbl_search);
            this.ultraPanel2.ClientArea.Controls.Add(this.searchtext_method);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(784, 89);
            this.ultraPanel2.TabIndex = 1;
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(6, 24);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(426, 24);
            this.tbSearchText.TabIndex = 112;
            this.tbSearchText.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // lbl_search
            // 
            this.lbl_search.Location = new System.Drawing.Point(6, 6);
            this.lbl_search.Name = "lbl_search";
            this.lbl_search.Size = new System.Drawing.Size(43, 17);
            this.lbl_search.TabIndex = 113;
            this.lbl_search.Text = "Søg:";
            // 
            // searchtext_method
            // 
            this.searchtext_method.BackColor = System.Drawing.Color.Transparent;
            this.searchtext_method.BackColorInternal = System.Drawing.Color.Transparent;
            this.searchtext_method.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.searchtext_method.CheckedIndex = 1;
            valueListItem1.DataValue = "AND";
            valueListItem1.DisplayText = "Indeholde alle søgeord";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "OR";
            valueListItem2.DisplayText = "Indeholde mindst et søgeord";
            this.searchtext_method.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.searchtext_method.ItemSpacingHorizontal = 10;
            this.searchtext_method.ItemSpacingVertical = 10;
            this.searchtext_method.Location = new System.Drawing.Point(449, 3);
            this.searchtext_method.Name = "searchtext_method";
            this.searchtext_method.Size = new System.Drawing.Size(176, 50);
            this.searchtext_method.TabIndex = 110;
            this.searchtext_method.TabStop = false;
            this.searchtext_method.Text = "Indeholde mindst et søgeord";
            this.searchtext_method.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(4, 54);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(538, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 560);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1152, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 560);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1160, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 592);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1160, 8);
            // 
            // TouchKeyNumbersWhite
            // 
            this.TouchKeyNumbersWhite.BackColor = System.Drawing.Color.White;
            this.TouchKeyNumbersWhite.KeyboardLanguage = TouchKeyBoard.LanguageNumbers.Danish;
            this.TouchKeyNumbersWhite.Location = new System.Drawing.Point(794, 304);
            this.TouchKeyNumbersWhite.Name = "TouchKeyNumbersWhite";
            this.TouchKeyNumbersWhite.Size = new System.Drawing.Size(356, 286);
            this.TouchKeyNumbersWhite.TabIndex = 562;
            this.TouchKeyNumbersWhite.UserKeyPressedNumbers += new TouchKeyBoard.KeyboardDelegateNumbers(this.TouchKeyNumbersWhite_UserKeyPressedNumbers);
            // 
            // search_form_salesorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1160, 600);
            this.Controls.Add(this.TouchKeyNumbersWhite);
            this.Controls.Add(this.Left_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "search_form_salesorder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg fra listen";
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.Left_Panel.ClientArea.ResumeLayout(false);
            this.Left_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchtext_method)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }




}
