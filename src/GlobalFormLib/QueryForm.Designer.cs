namespace GlobalFormLib
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class QueryForm : global::System.Windows.Forms.Form
    {
        private global::Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private global::Infragistics.Win.Misc.UltraPanel QueryForm_Fill_Panel;
        private global::Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Left;
        private global::Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Right;
        private global::Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Top;
        private global::Infragistics.Win.UltraWinForm.UltraFormDockArea _QueryForm_UltraFormManager_Dock_Area_Bottom;
        private global::Infragistics.Win.Misc.UltraPanel panelBund;
        private global::Infragistics.Win.Misc.UltraButton buCancel;
        private global::Infragistics.Win.Misc.UltraButton buOk;
        private global::Infragistics.Win.Misc.UltraPanel panelMidt;
        private global::Infragistics.Win.Misc.UltraButton buUnmarkAllTo;
        private global::Infragistics.Win.Misc.UltraButton buMarkAllTo;
        private global::Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private global::Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private global::Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private global::Infragistics.Win.Misc.UltraLabel lCountVareValgt;
        private global::Infragistics.Win.Misc.UltraLabel lCountVareAll;
        private global::System.Windows.Forms.Label label24;
        private global::System.Windows.Forms.Label label23;
        private global::Infragistics.Win.UltraWinGrid.UltraGrid gridFrom;
        private global::Infragistics.Win.Misc.UltraButton buRemoveItems;
        private global::Infragistics.Win.Misc.UltraButton buAddItems;
        private global::Infragistics.Win.UltraWinGrid.UltraGrid gridTo;
        private global::Infragistics.Win.Misc.UltraPanel panelTop;
        private global::Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public BackgroundWorker bg = new BackgroundWorker();
        public string _workerType = "";
        public int TallerRecord = 0;
        public int WithTjek = 0;
        private string _lFieldToCheckIn = "";
        
        public System.Data.DataTable _dtFrom = new System.Data.DataTable();
        public System.Data.DataTable _dtTo = new System.Data.DataTable();
        private System.Data.DataTable _dtToDelete = new System.Data.DataTable();
        
        
        private System.Data.DataTable _dtEns = new System.Data.DataTable();
        public System.Data.DataSet _dsFrom = new System.Data.DataSet();
        public BindingSource _bsFrom = new BindingSource();
        public System.Data.DataSet _dsTo = new System.Data.DataSet();
        public BindingSource _bsTo = new BindingSource();

        public QueryForm(string _fieldToCheckIn)
        {
            this.InitializeComponent();

            if (_fieldToCheckIn == "VareNr")
            {
                this.gridFrom.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridFrom_InitializeLayoutFromVare);
                this.gridTo.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridTo_InitializeLayoutToVare);
            }
            else if (_fieldToCheckIn == "DebitorNr")
            {
                this.gridFrom.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridFrom_InitializeLayoutFromDebitor);
                this.gridTo.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridTo_InitializeLayoutToDebitor);
            }
            else if (_fieldToCheckIn == "KreditorNr")
            {
                this.gridFrom.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridFrom_InitializeLayoutFromKreditor);
                this.gridTo.InitializeLayout +=
                    new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                        this.gridTo_InitializeLayoutToKreditor);
            }

            this._lFieldToCheckIn = _fieldToCheckIn;
        }

        private void bg_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this._workerType == "valgtoall")
            
            {
                System.Data.DataTable _dtChek = new System.Data.DataTable();
                foreach (int listIndex in (int[])e.Argument)
                {
                    this.TallerRecord++;
                    this.bg.ReportProgress(this.TallerRecord);
                    System.Data.DataRow[] foundRows;
                    bool y = false;
                    
                    if (this.WithTjek == 1 && this._lFieldToCheckIn != "")
                    {
                        try
                        {
                            foundRows = this._dsTo.Tables[this._dsTo.Tables[0].TableName].Select(this._lFieldToCheckIn + " = '" + this._dsFrom.Tables[this._dsFrom.Tables[0].TableName].Rows[listIndex][this._lFieldToCheckIn].ToString().Replace("'", "''") + "'");
                            _dtChek = foundRows.CopyToDataTable<System.Data.DataRow>();
                            
                            if (_dtChek.Rows.Count > 0)
                            {
                                y = true;
                            }
                        }
                        catch
                        {
                            if (y == false)
                            {
                                this._dsTo.Tables[this._dsTo.Tables[0].TableName].ImportRow(
                                    this._dsFrom.Tables[this._dsFrom.Tables[0].TableName].Rows[listIndex]);
                                this._dsTo.AcceptChanges();
                                e.Result = this._dsTo.Tables[this._dsTo.Tables[0].TableName];
                            }
                        }
                    }
                    else if (this.WithTjek == 0)
                    {
                        if (y == false)
                        {
                            this._dsTo.Tables[this._dsTo.Tables[0].TableName].ImportRow(
                                this._dsFrom.Tables[this._dsFrom.Tables[0].TableName].Rows[listIndex]);
                            this._dsTo.AcceptChanges();
                            e.Result = this._dsTo.Tables[this._dsTo.Tables[0].TableName];
                        }

                    }
                }
            }
            else if (this._workerType == "removetoall")
            {
                foreach (int listIndex in (int[])e.Argument)
                {
                    this.TallerRecord++;
                    this.bg.ReportProgress(this.TallerRecord);
                    this._dtToDelete.Rows[listIndex].Delete();
                    e.Result = this._dtToDelete;
                }
            }


        }

        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                MessageBox.Show("The task has been cancelled");
            else if (e.Error != null)
            {
                MessageBox.Show("Error. Details: " + e.Error);
                this.gridTo.SetDataBinding(this._bsTo, "");
                this.gridFrom.Enabled = true;
                this.gridTo.Enabled = true;
                this.Enabled = true;
            }
            else
            {
                if (this._workerType == "valgtoall")
                {
                    this.gridTo.DataBindings.Clear();
                    this.gridTo.SetDataBinding(this._bsTo, "");
                    this.bg.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
                    this.bg.RunWorkerCompleted -=
                        new System.ComponentModel.RunWorkerCompletedEventHandler(
                            this.bg_RunWorkerCompleted);
                    this.bg.ProgressChanged -=
                        new System.ComponentModel.ProgressChangedEventHandler(this.bg_ProgressChanged);

                    this.gridFrom.Enabled = true;
                    this.Enabled = true;
                    this.gridFrom.Selected.Rows.Clear();
                    
                }
                else if (this._workerType == "removetoall")
                {
                    this._dtToDelete.AcceptChanges();
                    
                    this._dsTo = new System.Data.DataSet();
                    this._bsTo = new System.Windows.Forms.BindingSource();

                    this._dtTo = this._dtToDelete.Copy();
                    this._dsTo.Tables.Add(this._dtTo);
                    this._dsTo.AcceptChanges();
                    this._bsTo.DataSource = this._dsTo;
                    this._bsTo.DataMember = this._dsTo.Tables[0].TableName;

                    this.gridTo.DataBindings.Clear();
                    this.gridTo.SetDataBinding(this._bsTo, "");
                    this.bg.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
                    this.bg.RunWorkerCompleted -=
                        new System.ComponentModel.RunWorkerCompletedEventHandler(
                            this.bg_RunWorkerCompleted);
                    this.bg.ProgressChanged -=
                        new System.ComponentModel.ProgressChangedEventHandler(this.bg_ProgressChanged);

                    this.gridTo.Enabled = true;
                    this.Enabled = true;
                    this.gridTo.Selected.Rows.Clear();
                }
            }
        }

        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this._workerType == "valgtoall")
            {
                this.ultraProgressBar1.Value = this.TallerRecord;
            }
            else if (this._workerType == "removetoall")
            {
                this.ultraProgressBar1.Value = this.TallerRecord;
            }


        }

        private void QueryForm_Load(object sender, EventArgs e)
        {
            this._dtTo = this._dtFrom.Copy();
            this._dtTo.Clear();

            this._dsFrom.Tables.Add(this._dtFrom);
            this._dsFrom.AcceptChanges();

            this._bsFrom.DataSource = this._dsFrom;
            this._bsFrom.DataMember = this._dsFrom.Tables[0].TableName;

            this._dsTo.Tables.Add(this._dtTo);
            this._dsTo.AcceptChanges();

            this._bsTo.DataSource = this._dsTo;
            this._bsTo.DataMember = this._dsTo.Tables[0].TableName;

            this.gridFrom.SetDataBinding(this._bsFrom, "");
            this.gridTo.SetDataBinding(this._bsTo, "");
        }

        private void gridFrom_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (this.gridFrom.ActiveRow != null && this.gridFrom.ActiveRow.Index != -1)
            {
                bool y = false;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.gridTo.Rows)
                {
                    if (r.Cells[this._lFieldToCheckIn].Value.ToString() == this.gridFrom.ActiveRow.Cells[this._lFieldToCheckIn].Value.ToString())
                    {
                        y = true;
                        break;
                    }
                }
                
                if (y == false)
                {
                    this._dsTo.Tables[this._dsTo.Tables[0].TableName].ImportRow(
                        this._dsFrom.Tables[this._dsFrom.Tables[0].TableName].Rows[
                            this.gridFrom.ActiveRow.ListIndex]);
                    this._dsTo.AcceptChanges();

                    this.gridTo.Refresh();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Den valgte post ( " + this.gridFrom.ActiveRow.Cells[this._lFieldToCheckIn].Value.ToString().Trim() + " ) findes i forvejen!");
                }
                
            }
        }

        private void gridTo_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (this.gridTo.ActiveRow != null && this.gridTo.ActiveRow.Index != -1)
            {
                this._dsTo.Tables[this._dsTo.Tables[0].TableName].Rows.RemoveAt(
                    this.gridTo.ActiveRow.ListIndex);
                this._dsTo.AcceptChanges();

                this.gridTo.Refresh();
            }
        }

        private void gridTo_Paint(object sender, PaintEventArgs e)
        {
             this.lCountVareValgt.Text = "Poster " + this.gridTo.Rows.Count.ToString();
        }

        private void gridFrom_Paint(object sender, PaintEventArgs e)
        {
            
            this.lCountVareAll.Text = "Poster " + this.gridFrom.Rows.Count.ToString();
        }

        private void gridFrom_InitializeLayoutFromDebitor(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridFrom.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["DebitorNr"].Width = 125;
            band.Columns["DebitorNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridTo_InitializeLayoutToDebitor(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridTo.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridTo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["DebitorNr"].Width = 125;
            band.Columns["DebitorNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridFrom_InitializeLayoutFromVare(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridFrom.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _visiblePos++;
            band.Columns["Gruppe"].Header.Caption = "Gruppe";
            band.Columns["Gruppe"].Width = 80;
            band.Columns["Gruppe"].Header.VisiblePosition = _visiblePos;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Gruppe"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 150;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;



            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridTo_InitializeLayoutToVare(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridTo.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridTo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _visiblePos++;
            band.Columns["Gruppe"].Header.Caption = "Gruppe";
            band.Columns["Gruppe"].Width = 80;
            band.Columns["Gruppe"].Header.VisiblePosition = _visiblePos;
            band.Columns["Gruppe"].Hidden = false;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Gruppe"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 150;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWithWild;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Navn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;



            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridFrom_InitializeLayoutFromKreditor(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridFrom.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["KreditorNr"].Header.Caption = "KreditorNr.";
            band.Columns["KreditorNr"].Width = 125;
            band.Columns["KreditorNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridTo_InitializeLayoutToKreditor(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int _visiblePos = 0;

            this.gridTo.DisplayLayout.Override.RowSelectors =
                Infragistics.Win.DefaultableBoolean.True;
            this.gridTo.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.Transparent;


            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            _visiblePos++;
            band.Columns["KreditorNr"].Header.Caption = "KreditorNr.";
            band.Columns["KreditorNr"].Width = 125;
            band.Columns["KreditorNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["KreditorNr"].Hidden = false;
            band.Columns["KreditorNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["KreditorNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 350;
            band.Columns["Navn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Navn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse1"].Header.Caption = "Adresse1";
            band.Columns["Adresse1"].Width = 150;
            band.Columns["Adresse1"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse1"].Hidden = false;
            band.Columns["Adresse1"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Adresse2"].Header.Caption = "Adresse2";
            band.Columns["Adresse2"].Width = 150;
            band.Columns["Adresse2"].Header.VisiblePosition = _visiblePos;
            band.Columns["Adresse2"].Hidden = false;
            band.Columns["Adresse2"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Adresse2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["PostNr"].Header.Caption = "PostNr";
            band.Columns["PostNr"].Width = 60;
            band.Columns["PostNr"].Header.VisiblePosition = _visiblePos;
            band.Columns["PostNr"].Hidden = false;
            band.Columns["PostNr"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["PostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _visiblePos++;
            band.Columns["Bynavn"].Header.Caption = "Bynavn";
            band.Columns["Bynavn"].Width = 120;
            band.Columns["Bynavn"].Header.VisiblePosition = _visiblePos;
            band.Columns["Bynavn"].Hidden = false;
            band.Columns["Bynavn"].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            band.Columns["Bynavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void buAddItems_Click(object sender, EventArgs e)
        {
            if (this.gridFrom.Selected.Rows.Count <1)
            {
                System.Windows.Forms.MessageBox.Show("Du skal markere mindst 1 række");
                
            }
            else
            {
                if (this.gridFrom.Selected.Rows.Count == this.gridFrom.Rows.Count)
                {
                    this.Enabled = false;
                    this.TallerRecord = 0;
                    this.ultraProgressBar1.Maximum = this.gridFrom.Selected.Rows.Count;
                    this.ultraProgressBar1.Minimum = 0;
                    this.ultraProgressBar1.Step = 1;
                    this.ultraProgressBar1.Text = this.gridFrom.Selected.Rows.Count + " valgt!";

                    this._dsTo = new System.Data.DataSet();
                    this._bsTo = new System.Windows.Forms.BindingSource();

                    this._dtTo = this._dtFrom.Copy();
                    this._dsTo.Tables.Add(this._dtTo);
                    this._dsTo.AcceptChanges();
                    this._bsTo.DataSource = this._dsTo;
                    this._bsTo.DataMember = this._dsTo.Tables[0].TableName;

                    this.gridTo.SetDataBinding(this._bsTo, "");
                    this.TallerRecord = this.gridFrom.Selected.Rows.Count;
                    this.gridFrom.Selected.Rows.Clear();
                    this.ultraProgressBar1.Value = this.TallerRecord;
                    this.gridTo.Refresh();
                    this.Enabled = true;
                   
                    
                }
                else
                {
                    this.Enabled = false;
                    this.gridFrom.Enabled = false;
                    this._workerType = "valgtoall";

                    if (this._dsTo.Tables[this._dsTo.Tables[0].TableName].Rows.Count > 0)
                    {
                        this.WithTjek = 1;
                    }
                    else
                    {
                        this.WithTjek = 0;
                    }

                    this.gridTo.DataSource = null;

                    this.TallerRecord = 0;
                    this.ultraProgressBar1.Maximum = this.gridFrom.Selected.Rows.Count;
                    this.ultraProgressBar1.Minimum = 0;
                    this.ultraProgressBar1.Step = 1;
                    this.ultraProgressBar1.Text = this.gridFrom.Selected.Rows.Count + " valgt!";

                    this.bg = new BackgroundWorker();
                    this.bg.WorkerReportsProgress = true;
                    this.bg.WorkerSupportsCancellation = true;
                    this.bg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
                    this.bg.RunWorkerCompleted +=
                        new System.ComponentModel.RunWorkerCompletedEventHandler(
                            this.bg_RunWorkerCompleted);
                    this.bg.ProgressChanged +=
                        new System.ComponentModel.ProgressChangedEventHandler(
                            this.bg_ProgressChanged);
                    this.bg.RunWorkerAsync(this.gridFrom.Selected.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.ListIndex).ToArray());
                }
            }
        }

        private void buRemoveItems_Click(object sender, EventArgs e)
        {
            if (this.gridTo.Selected.Rows.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("Du skal markere mindst 1 række");
            }
            else
            {
                if (this.gridTo.Selected.Rows.Count == this.gridTo.Rows.Count)
                {
                    this.Enabled = false;
                    this.TallerRecord = 0;
                    this.ultraProgressBar1.Maximum = this.gridTo.Selected.Rows.Count;
                    this.ultraProgressBar1.Minimum = 0;
                    this.ultraProgressBar1.Step = 1;
                    this.ultraProgressBar1.Text = this.gridTo.Selected.Rows.Count + " valgt!";

                    this._dsTo.Tables[this._dsTo.Tables[0].TableName].Rows.Clear();
                    this._dsTo.AcceptChanges();
                    this.TallerRecord = this.gridTo.Selected.Rows.Count;
                    this.gridTo.Selected.Rows.Clear();
                    this.ultraProgressBar1.Value = this.TallerRecord;
                    this.gridTo.Refresh();


                    this.Enabled = true;
                    
                    

                }
                else
                {
                    this.Enabled = false;
                    this.gridTo.Enabled = false;
                    this._workerType = "removetoall";
                    this.WithTjek = 0;
                    this._dtToDelete = this._dsTo.Tables[this._dsTo.Tables[0].TableName].Copy();
                    this._dtToDelete.AcceptChanges();
                    this.TallerRecord = 0;

                    this.ultraProgressBar1.Maximum = this.gridTo.Selected.Rows.Count;
                    this.ultraProgressBar1.Minimum = 0;
                    this.ultraProgressBar1.Step = 1;
                    this.ultraProgressBar1.Text = this.gridTo.Selected.Rows.Count + " valgt!";

                    this.bg = new BackgroundWorker();
                    this.bg.WorkerReportsProgress = true;
                    this.bg.WorkerSupportsCancellation = true;
                    this.bg.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_DoWork);
                    this.bg.RunWorkerCompleted +=
                        new System.ComponentModel.RunWorkerCompletedEventHandler(
                            this.bg_RunWorkerCompleted);
                    this.bg.ProgressChanged +=
                        new System.ComponentModel.ProgressChangedEventHandler(
                            this.bg_ProgressChanged);
                    this.bg.RunWorkerAsync(this.gridTo.Selected.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.ListIndex).ToArray());
                             
                }

            }

        }

        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            this.gridFrom.Selected.Rows.Clear();
            this.gridFrom.Selected.Rows.AddRange(this.gridFrom.Rows.GetFilteredInNonGroupByRows());

        }

        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            this.gridFrom.Selected.Rows.Clear();
        }

        private void buMarkAllTo_Click(object sender, EventArgs e)
        {
            this.gridTo.Selected.Rows.Clear();
            this.gridTo.Selected.Rows.AddRange(this.gridTo.Rows.GetFilteredInNonGroupByRows());
        }

        private void buUnmarkAllTo_Click(object sender, EventArgs e)
        {
            this.gridTo.Selected.Rows.Clear();
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void gridFrom_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
         
        }

        private DataTable showEnsRecords()
        {
            DataTable dt = new DataTable();
            dt = this._dtTo.Copy();
            dt.Clear();
            var ensRecords = from dataRows1 in this._dtFrom.AsEnumerable()
                             join dataRows2 in this._dtTo.AsEnumerable() on dataRows1["VareNr"] equals dataRows2["VareNr"]
                             select dt.LoadDataRow(
                                     new object[] 
                                                    { 
                                                         dataRows1["id"],
                                                         dataRows1["Company"],
                                                         dataRows1["VareNr"]
                                                    }, true);

            ensRecords.CopyToDataTable();
            dt.AcceptChanges();
            return dt;

        }

        private void gridFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void gridTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalFormLib.QueryForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();

            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.QueryForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panelBund = new Infragistics.Win.Misc.UltraPanel();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.buOk = new Infragistics.Win.Misc.UltraButton();
            this.panelMidt = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllTo = new Infragistics.Win.Misc.UltraButton();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lCountVareValgt = new Infragistics.Win.Misc.UltraLabel();
            this.lCountVareAll = new Infragistics.Win.Misc.UltraLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.gridFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buRemoveItems = new Infragistics.Win.Misc.UltraButton();
            this.buAddItems = new Infragistics.Win.Misc.UltraButton();
            this.gridTo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._QueryForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._QueryForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.QueryForm_Fill_Panel.ClientArea.SuspendLayout();
            this.QueryForm_Fill_Panel.SuspendLayout();
            this.panelBund.ClientArea.SuspendLayout();
            this.panelBund.SuspendLayout();
            this.panelMidt.ClientArea.SuspendLayout();
            this.panelMidt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).BeginInit();
            this.panelTop.ClientArea.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();

            this.ultraFormManager1.Form = this;

            this.QueryForm_Fill_Panel.ClientArea.Controls.Add(this.panelBund);
            this.QueryForm_Fill_Panel.ClientArea.Controls.Add(this.panelMidt);
            this.QueryForm_Fill_Panel.ClientArea.Controls.Add(this.panelTop);
            this.QueryForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.QueryForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueryForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.QueryForm_Fill_Panel.Name = "QueryForm_Fill_Panel";
            this.QueryForm_Fill_Panel.Size = new System.Drawing.Size(784, 560);
            this.QueryForm_Fill_Panel.TabIndex = 0;

            // 
            // panelBund
            // 
            this.panelBund.ClientArea.Controls.Add(this.buCancel);
            this.panelBund.ClientArea.Controls.Add(this.buOk);
            this.panelBund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBund.Location = new System.Drawing.Point(0, 498);
            this.panelBund.Name = "panelBund";
            this.panelBund.Size = new System.Drawing.Size(784, 62);
            this.panelBund.TabIndex = 4;

            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buCancel.Appearance = appearance2;
            this.buCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(400, 10);
            this.buCancel.Name = "buCancel";
            this.buCancel.Padding = new System.Drawing.Size(3, 0);
            this.buCancel.ShowOutline = false;
            this.buCancel.Size = new System.Drawing.Size(100, 40);
            this.buCancel.TabIndex = 633;
            this.buCancel.Text = "Fortryd";
            this.buCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buCancel.Click += new System.EventHandler(this.buCancel_Click);

            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            this.buOk.Appearance = appearance1;
            this.buOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buOk.Location = new System.Drawing.Point(285, 10);
            this.buOk.Name = "buOk";
            this.buOk.Padding = new System.Drawing.Size(3, 0);
            this.buOk.ShowOutline = false;
            this.buOk.Size = new System.Drawing.Size(100, 40);
            this.buOk.TabIndex = 632;
            this.buOk.Text = "Ok";
            this.buOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);

            // 
            // panelMidt
            // 
            this.panelMidt.ClientArea.Controls.Add(this.buUnmarkAllTo);
            this.panelMidt.ClientArea.Controls.Add(this.buMarkAllTo);
            this.panelMidt.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.panelMidt.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.panelMidt.ClientArea.Controls.Add(this.ultraProgressBar1);
            this.panelMidt.ClientArea.Controls.Add(this.lCountVareValgt);
            this.panelMidt.ClientArea.Controls.Add(this.lCountVareAll);
            this.panelMidt.ClientArea.Controls.Add(this.label24);
            this.panelMidt.ClientArea.Controls.Add(this.label23);
            this.panelMidt.ClientArea.Controls.Add(this.gridFrom);
            this.panelMidt.ClientArea.Controls.Add(this.buRemoveItems);
            this.panelMidt.ClientArea.Controls.Add(this.buAddItems);
            this.panelMidt.ClientArea.Controls.Add(this.gridTo);
            this.panelMidt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMidt.Location = new System.Drawing.Point(0, 62);
            this.panelMidt.Name = "panelMidt";
            this.panelMidt.Size = new System.Drawing.Size(784, 498);
            this.panelMidt.TabIndex = 3;

            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.buUnmarkAllTo.Appearance = appearance3;
            this.buUnmarkAllTo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buUnmarkAllTo.Location = new System.Drawing.Point(447, 7);
            this.buUnmarkAllTo.Name = "buUnmarkAllTo";
            this.buUnmarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllTo.ShowOutline = false;
            this.buUnmarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllTo.TabIndex = 665;
            this.buUnmarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllTo.Click += new System.EventHandler(this.buUnmarkAllTo_Click);

            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buMarkAllTo.Appearance = appearance4;
            this.buMarkAllTo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buMarkAllTo.Location = new System.Drawing.Point(411, 7);
            this.buMarkAllTo.Name = "buMarkAllTo";
            this.buMarkAllTo.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllTo.ShowOutline = false;
            this.buMarkAllTo.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllTo.TabIndex = 664;
            this.buMarkAllTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllTo.Click += new System.EventHandler(this.buMarkAllTo_Click);

            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance5;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(50, 7);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 663;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);

            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance6;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buMarkAllFrom.Location = new System.Drawing.Point(14, 7);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 661;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);

            this.ultraProgressBar1.Location = new System.Drawing.Point(223, 112);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(330, 20);
            this.ultraProgressBar1.TabIndex = 660;
            this.ultraProgressBar1.Text = "[Formatted]";
            this.ultraProgressBar1.Visible = false;

            appearance7.ForeColor = System.Drawing.Color.Blue;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Bottom";
            this.lCountVareValgt.Appearance = appearance7;
            this.lCountVareValgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareValgt.Location = new System.Drawing.Point(643, 14);
            this.lCountVareValgt.Name = "lCountVareValgt";
            this.lCountVareValgt.Size = new System.Drawing.Size(123, 20);
            this.lCountVareValgt.TabIndex = 659;
            this.lCountVareValgt.Text = "Poster: 0";

            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.TextHAlignAsString = "Right";
            appearance8.TextVAlignAsString = "Bottom";
            this.lCountVareAll.Appearance = appearance8;
            this.lCountVareAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCountVareAll.Location = new System.Drawing.Point(246, 14);
            this.lCountVareAll.Name = "lCountVareAll";
            this.lCountVareAll.Size = new System.Drawing.Size(123, 20);
            this.lCountVareAll.TabIndex = 658;
            this.lCountVareAll.Text = "Poster: 0";

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(86, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(69, 13);
            this.label24.TabIndex = 657;
            this.label24.Text = "Poster ( Alle )";

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(483, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(145, 13);
            this.label23.TabIndex = 656;
            this.label23.Text = "Poster ( Valgte til opdatering )";
            this.gridFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridFrom.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.gridFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridFrom.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.gridFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.gridFrom.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridFrom.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridFrom.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridFrom.Location = new System.Drawing.Point(14, 40);
            this.gridFrom.Name = "gridFrom";
            this.gridFrom.Size = new System.Drawing.Size(355, 390);
            this.gridFrom.TabIndex = 655;
            this.gridFrom.Text = "ultraGrid2";
            this.gridFrom.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridFrom_InitializeRow);
            this.gridFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridFrom_DoubleClickRow);
            this.gridFrom.Paint += new System.Windows.Forms.PaintEventHandler(this.gridFrom_Paint);
            this.gridFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFrom_KeyDown);

            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance9.ImageBackground")));
            this.buRemoveItems.Appearance = appearance9;
            this.buRemoveItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buRemoveItems.Location = new System.Drawing.Point(375, 73);
            this.buRemoveItems.Name = "buRemoveItems";
            this.buRemoveItems.Padding = new System.Drawing.Size(3, 0);
            this.buRemoveItems.ShowOutline = false;
            this.buRemoveItems.Size = new System.Drawing.Size(30, 27);
            this.buRemoveItems.TabIndex = 654;
            this.buRemoveItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRemoveItems.Click += new System.EventHandler(this.buRemoveItems_Click);

            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance10.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance10.ImageBackground")));
            this.buAddItems.Appearance = appearance10;
            this.buAddItems.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Rounded3;
            this.buAddItems.Location = new System.Drawing.Point(375, 40);
            this.buAddItems.Name = "buAddItems";
            this.buAddItems.Padding = new System.Drawing.Size(3, 0);
            this.buAddItems.ShowOutline = false;
            this.buAddItems.Size = new System.Drawing.Size(30, 27);
            this.buAddItems.TabIndex = 653;
            this.buAddItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buAddItems.Click += new System.EventHandler(this.buAddItems_Click);
            this.gridTo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridTo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridTo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridTo.DisplayLayout.GroupByBox.Hidden = true;
            this.gridTo.DisplayLayout.MaxColScrollRegions = 1;
            this.gridTo.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridTo.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridTo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridTo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridTo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridTo.DisplayLayout.Override.CellPadding = 0;
            this.gridTo.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridTo.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridTo.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.gridTo.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridTo.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridTo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.gridTo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.gridTo.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridTo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridTo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridTo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridTo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridTo.DisplayLayout.UseFixedHeaders = true;
            this.gridTo.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridTo.Location = new System.Drawing.Point(411, 40);
            this.gridTo.Name = "gridTo";
            this.gridTo.Size = new System.Drawing.Size(355, 390);
            this.gridTo.TabIndex = 652;
            this.gridTo.Text = "ultraGrid1";
            this.gridTo.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridTo_DoubleClickRow);
            this.gridTo.Paint += new System.Windows.Forms.PaintEventHandler(this.gridTo_Paint);
            this.gridTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridTo_KeyDown);
            // 
            // panelTop
            // 
            this.panelTop.ClientArea.Controls.Add(this.ultraLabel2);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(784, 62);
            this.panelTop.TabIndex = 2;
            appearance11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance11;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(784, 62);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Left
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._QueryForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Left.Name = "_QueryForm_UltraFormManager_Dock_Area_Left";
            this._QueryForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 560);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Right
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._QueryForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(792, 32);
            this._QueryForm_UltraFormManager_Dock_Area_Right.Name = "_QueryForm_UltraFormManager_Dock_Area_Right";
            this._QueryForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 560);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Top
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._QueryForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._QueryForm_UltraFormManager_Dock_Area_Top.Name = "_QueryForm_UltraFormManager_Dock_Area_Top";
            this._QueryForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(800, 32);
            // 
            // _QueryForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 592);
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Name = "_QueryForm_UltraFormManager_Dock_Area_Bottom";
            this._QueryForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 8);
            // 
            // QueryForm
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.QueryForm_Fill_Panel);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._QueryForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QueryForm";
            this.Load += new System.EventHandler(this.QueryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.QueryForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.QueryForm_Fill_Panel.ResumeLayout(false);
            this.panelBund.ClientArea.ResumeLayout(false);
            this.panelBund.ResumeLayout(false);
            this.panelMidt.ClientArea.ResumeLayout(false);
            this.panelMidt.ClientArea.PerformLayout();
            this.panelMidt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTo)).EndInit();
            this.panelTop.ClientArea.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
