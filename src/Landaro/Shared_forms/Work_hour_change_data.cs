/*
 * A modal dialog that creates or edits one calendar appointment, kept as an Infragistics
 * Appointment plus an AppointmentDetails record, tied either to a work order or to an internal
 * type. Load reads open work orders, active employees and internal types, binds them to the combos
 * and fills the editors from the two objects. After Load, each editor's change handler calls
 * SetThisAppointment, which copies the control values back into both objects. Closing with OK
 * syncs once more, and closing with Cancel copies the details back onto the Appointment. Checking
 * employees in the list and pressing the copy button write to the database and the mobile API at
 * once, outside the OK/Cancel flow. The caller must set ThisAppointment before the form loads,
 * because Load reads its start and end times.
 */
#region Using directives

using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Parameters;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.ScheduleEntities;
using Landaro.Shared_forms.Schedule;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGridExcelExport;

using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Landaro.ThirdParty.LandaroMobile;
using Newtonsoft.Json;

#endregion
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
using MedarbInternType = Landaro.Utilities.EF.MedarbInternType;
namespace Landaro.Shared_forms
{
  /// <summary>
  /// Change data of a work hour appointment
  /// </summary>
  public partial class Work_hour_change_data : Form
  {
    /// <summary>
    /// Mode given to the constructor. Load uses it to choose between filling the controls from
    /// ThisAppointment (edit) and defaulting them (add). It also decides whether the copy button is
    /// shown, whether the work order combo is read-only, and whether Shown may open the work order
    /// search.
    /// </summary>
    add_edit_delete action;
    /// <summary>
    /// Shared by every loader in this form (employee F5 search, work order search, Ctrl+F texts).
    /// Each one creates a new wait form, shows it, then closes and disposes it before its search
    /// dialog opens.
    /// </summary>
    public WaitFormSmall _runWaitForm = null;
    /// <summary>
    /// Set in Load to the open work order whose number matches
    /// ThisAppointmentDetails.work_order_no. If no such work order is found, Load ends the dialog
    /// as Cancel. In edit mode it decides whether the work order texts are loaded into the text
    /// boxes.
    /// </summary>
    private EmployeeJournal_WorkOrderHeader OpenWo = null;
    /// <summary>
    /// When true and the dialog is in add mode, Shown opens the work order search as soon as the
    /// form appears.
    /// </summary>
    private bool AutoWoSearchPopup = false;
    //
    public Appointment ThisAppointment = null;
    /// <summary>
    /// If the caller leaves this null, Load builds a default record from ThisAppointment's start
    /// and end and from SelectedWorkOrder, with type "workorder" and data_key 0.
    /// </summary>
    public AppointmentDetails ThisAppointmentDetails = null;
    //
    List<EmployeeJournal_WorkOrderHeader> _WorkOrders_TMP = new List<EmployeeJournal_WorkOrderHeader>();
    /// <summary>
    /// Internal types of the active company whose IsActiv is not false. They are bound to
    /// CbxInternalType by Id and searched by Id to fill internal_type_name.
    /// </summary>
    List<MedarbInternType> InternalTypeList = new List<MedarbInternType>();
    /// <summary>
    /// Active employees of the company, ordered by name. The ShowOnCalendar subset feeds the owner
    /// combo and the F5 search, and the ShowOnWorkorder subset feeds the work order employee list.
    /// </summary>
    List<Medarbejder> EmployeesList = new List<Medarbejder>();
    /// <summary>
    /// Non-archived OPGMedarbejder rows of the selected work order. SetMedarbejder uses them to
    /// decide which list items start checked. Unchecking an employee reloads them from the
    /// database.
    /// </summary>
    List<OPGMedarbejder> SelWoEmployeesList = new List<OPGMedarbejder>();
    //
    OpgaveStatusTypes _OpgaveStatusTypes = OpgaveStatusTypes.Created;
    //
    DataTable dt_wo_status = new DataTable();
    //
    int OwnerKey = 0;
    /// <summary>
    /// Gate for SetThisAppointment. It stays false while Load assigns values to the controls, so
    /// the ValueChanged events raised by those assignments cannot overwrite ThisAppointment and
    /// ThisAppointmentDetails with half-filled values. Both Load branches set it to true at the
    /// end.
    /// </summary>
    private bool Run_SetThisAppointment = false;
    //
    #region Init
    //--------------------
    // Init
    //--------------------
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_action"></param>
    // The work order the dialog opens on (its number), and the dialog's fields as a caller reads them.
    public int SelectedWorkOrder { get; set; }
    /// <summary>
    /// Read-only views of the editors, so a caller can read the chosen date, times, work order,
    /// owner, subject and description after ShowDialog returns.
    /// </summary>
    public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_date => TbxDate;
    public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_start_time => TbxStartTime;
    public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cb_end_time => TbxEndTime;
    public Infragistics.Win.UltraWinGrid.UltraCombo cb_work_orders => CbxWorkOrders;
    public Infragistics.Win.UltraWinGrid.UltraCombo cb_employees => CbxEmployees;
    public string work_hours_subject => TbxSubject.Text;
    public string work_hours_description => TbxDescription.Text;

    /// <summary>
    /// Builds the controls first, because StyleLayout walks this.Controls and needs them to exist.
    /// It then stores the mode and the auto-search flag. No data is read until Load.
    /// </summary>
    public Work_hour_change_data(add_edit_delete _action, bool AutoWoSearchPopup)
    {
      InitializeComponent();

      StyleLayout.InitializeControlsLayout(this.Controls);

      action = _action;
      this.AutoWoSearchPopup = AutoWoSearchPopup;
    }
    /// <summary>
    /// Runs in this order: default details, settings, data read through one entity context, combo
    /// binding, owner, appointment type, then the edit or add branch, and finally the employee
    /// list. Every value assignment here happens while Run_SetThisAppointment is false, so the
    /// change handlers leave both appointment objects alone until a branch enables syncing.
    /// </summary>
    private void Work_hour_change_data_Load(object sender, System.EventArgs e)
    {
      // set default appointment
      if (ThisAppointmentDetails == null)
      {
        // create default AppointnetDetails
        ThisAppointmentDetails = new AppointmentDetails
        {
          data_key = 0,
          work_order_no = SelectedWorkOrder,
          work_order_title = "",
          appointment_type = "workorder",
          start_date = ThisAppointment.StartDateTime.Date,
          start_datetime = ThisAppointment.StartDateTime,
          end_date = ThisAppointment.EndDateTime.Date,
          end_datetime = ThisAppointment.EndDateTime
        };
      }

      // Loads the general settings for the active company and current user. The employee F5 search
      // later reads F5_searchtext_method from these settings.
      generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

      // All lists are materialized with ToList inside this using block, so they stay usable after
      // the context is disposed and the combos are bound below.
      using (LandaroStdDirectoriesEntities WorkOrdersContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
      {
        // update work orders in memmory
        Fill_WorkOrders_TMP(WorkOrdersContext);

        // set selected workorder
        var Wo = _WorkOrders_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ThisAppointmentDetails.work_order_no);
        // Assigned employees are loaded only when the appointment's work order is among the open
        // work orders. Otherwise SelWoEmployeesList stays empty and no list item will be checked.
        if (Wo != null)
        {
          // get selected 
          SelWoEmployeesList = WorkOrdersContext.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == Wo.Id && w.Archived == false).ToList();
        }

        // get employees
        EmployeesList = WorkOrdersContext.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true).OrderBy(ob => ob.Name).ToList();

        // owner id
        if (ThisAppointment != null)
        {
          // A missing or non-numeric owner key leaves OwnerKey at 0. Below, 0 means no owner, and
          // the first calendar employee is picked instead.
          int.TryParse(Convert.ToString(ThisAppointment.OwnerKey), out OwnerKey);
        }

        // get employees internal type
        InternalTypeList = WorkOrdersContext.MedarbInternType.Where(w => w.Company == GlobalVar.ActiveId && w.IsActiv != false).ToList();
      }

      using (db_conn WorkOrdersContext = new db_conn())
      {
        // check open work order
        if (ThisAppointmentDetails != null && ThisAppointmentDetails.work_order_no > 0)
        {
          // The lookup uses the already filtered open list. A work order excluded by
          // Fill_WorkOrders_TMP's status filter is therefore treated as missing, and the dialog
          // returns Cancel.
          OpenWo = _WorkOrders_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ThisAppointmentDetails.work_order_no);
          if (OpenWo == null)
          {
            // exit without cancel and close
            this.DialogResult = DialogResult.Cancel;
            this.Close();
          }
        }
        // Status
        FillComboBoxWoStatus();

        // Employees
        CbxEmployees.DataSource = EmployeesList.Where(w => w.ShowOnCalendar == true).OrderBy(ob => ob.Name).ToList();
        // DataSource is set before DisplayMember and ValueMember. Binding raises
        // CbxEmployees_InitializeLayout, which hides every column except Name.
        CbxEmployees.DisplayMember = "Name";
        CbxEmployees.ValueMember = "Id";

        // Arbejdsordre
        CbxWorkOrders.DataSource = _WorkOrders_TMP;
        // Work orders are keyed by BilagsNr, the work order number, not by Id. CbxWorkOrders.Value
        // is therefore compared with and stored as work_order_no everywhere in this form.
        CbxWorkOrders.DisplayMember = "OpgTitle";
        CbxWorkOrders.ValueMember = "BilagsNr";

        // Keyed by Id, which is the value stored in ThisAppointmentDetails.internal_type.
        CbxInternalType.DataSource = InternalTypeList;
        CbxInternalType.DisplayMember = "TypeText";
        CbxInternalType.ValueMember = "Id";

        // With no owner key, the first active employee by name shown on the calendar becomes the
        // owner. With no such employee the owner is left unset.
        if (OwnerKey > 0)
          CbxEmployees.Value = OwnerKey;
        else
        {
          var firstEmployee = EmployeesList.Where(w => w.ShowOnCalendar == true).OrderBy(ob => ob.Name).FirstOrDefault();
          if (firstEmployee != null)
            CbxEmployees.Value = firstEmployee.Id;
        }

        if (ThisAppointmentDetails == null) action = add_edit_delete.add;

        // An empty type defaults to "workorder", but any work_order_no of 0 or less forces
        // "internal". For example, an appointment opened with SelectedWorkOrder 0 starts as an
        // internal appointment.
        if (ThisAppointmentDetails != null && string.IsNullOrEmpty(ThisAppointmentDetails.appointment_type)) ThisAppointmentDetails.appointment_type = "workorder";
        if (ThisAppointmentDetails.work_order_no <= 0) ThisAppointmentDetails.appointment_type = "internal";
        // Assigning the type can raise RdoAppointmentType_ValueChanged, which sets which controls
        // are enabled and read-only and may load the work order texts.
        RdoAppointmentType.Value = ThisAppointmentDetails.appointment_type;

        // Edit mode restores the stored values. The two combo handlers are detached while their
        // values are set, so FillWorkOrderDescription does not run and
        // ThisAppointmentDetails.internal_type is not rewritten during the restore. They are
        // reattached right after.
        if (action == add_edit_delete.edit)
        {
          // Copying is offered only for an existing appointment.
          BtnCopy.Visible = true;
          CbxWorkOrders.ValueChanged -= new EventHandler(CbxWorkOrders_ValueChanged);
          CbxInternalType.ValueChanged -= new EventHandler(CbxInternalType_ValueChanged);
          CbxWorkOrders.Value = ThisAppointmentDetails.work_order_no;
          // An edited appointment cannot switch work orders here. RdoAppointmentType_ValueChanged
          // re-derives ReadOnly in edit mode and unlocks the combo only when work_order_no is 0 or
          // less.
          CbxWorkOrders.ReadOnly = true;

          CbxInternalType.Value = ThisAppointmentDetails.internal_type;
          CbxWorkOrders.ValueChanged += new EventHandler(CbxWorkOrders_ValueChanged);
          CbxInternalType.ValueChanged += new EventHandler(CbxInternalType_ValueChanged);
          // tekst felter
          TbxSubject.Value = ThisAppointment.Subject;
          TbxDescription.Value = ThisAppointment.Description;
          // The date editor and both time editors receive full date-times. The time editors only
          // show hh:mm, but SetThisAppointment reads their complete DateTime.
          TbxDate.Value = ThisAppointment.StartDateTime;
          TbxStartTime.Value = ThisAppointment.StartDateTime;
          TbxEndTime.Value = ThisAppointment.EndDateTime;
          CbxAllDayEvent.Checked = ThisAppointment.AllDayEvent;
          TbxLocation.Value = ThisAppointment.Location;
          TbxInternalNote.Value = ThisAppointmentDetails.internal_note;
          // For an open work order, FillWorkOrderDescription replaces the subject, description and
          // internal note just loaded from the appointment with the work order's own texts, but
          // only when the type is "workorder".
          if (OpenWo != null)
          {
            var status = OpenWo.OpgStatus;
            int.TryParse(Convert.ToString(status), out var iStatus);
            // Work order text
            FillWorkOrderDescription();
          }


          // set appointment
          Run_SetThisAppointment = true;
          // Syncing is enabled first and then run once, so both objects immediately hold the
          // values now shown, such as the owner name taken from the combo text.
          SetThisAppointment();
        }
        else if (action == add_edit_delete.add)
        {
          // The copy button stays hidden for a new appointment. The start time is taken from
          // ThisAppointment only if it lies within the editor's MinDate to MaxDate range;
          // otherwise today at 08:00 is used.
          BtnCopy.Visible = false;
          // Starttid
          if (ThisAppointment.StartDateTime >= TbxStartTime.MinDate && ThisAppointment.StartDateTime <= TbxStartTime.MaxDate)
          {
            TbxDate.Value = ThisAppointment.StartDateTime;
            TbxStartTime.Value = ThisAppointment.StartDateTime;
          }
          else
          {
            TbxDate.Value = System.DateTime.Now.Date.AddHours(8);
            TbxStartTime.Value = System.DateTime.Now.Date.AddHours(8);
          }
          // Sluttid
          if (ThisAppointment.EndDateTime >= TbxEndTime.MinDate && ThisAppointment.EndDateTime <= TbxEndTime.MaxDate)
            TbxEndTime.Value = ThisAppointment.EndDateTime;
          else
          {
            // When the end time is out of range, the end becomes the start shown in the editor
            // plus one hour. For example, a start of today 08:00 gives an end of 09:00.
            DateTime.TryParse(Convert.ToString(TbxStartTime.Value), out var startTime);
            TbxEndTime.Value = startTime.AddHours(1);
          }
          // Arbejdsordren
          CbxWorkOrders.ReadOnly = false;
          // Preselects the details' work order, or else the first open work order. This raises
          // CbxWorkOrders_ValueChanged, whose FillWorkOrderDescription can write that number into
          // work_order_no even for an internal appointment.
          if (ThisAppointmentDetails != null && ThisAppointmentDetails.work_order_no != 0)
            CbxWorkOrders.Value = ThisAppointmentDetails.work_order_no;
          else if (_WorkOrders_TMP.Count > 0)
            CbxWorkOrders.Value = _WorkOrders_TMP.FirstOrDefault().BilagsNr;

          // set appointment
          Run_SetThisAppointment = true;
        }

        // update employee list
        if (ThisAppointmentDetails.work_order_no > 0 && ThisAppointmentDetails.appointment_type == "workorder")
          SetMedarbejder();
      }
    }
    /// <summary>
    /// Focus starts on the work order combo. The automatic search runs only when adding, and only
    /// if the constructor asked for it.
    /// </summary>
    private void Work_hour_change_data_Shown(object sender, EventArgs e)
    {
      CbxWorkOrders.Focus();
      if (action == add_edit_delete.add && AutoWoSearchPopup) SearchWorkorder();
    }
    /// <summary>
    /// KeyPreview is true, so these keys reach the form before the focused control. Return confirms
    /// unless the multi-line description box has focus. F6 confirms from anywhere, and F7 resets
    /// and cancels. Closing then runs FormClosing, which syncs or resets again according to
    /// DialogResult.
    /// </summary>
    private void Work_hour_change_data_KeyDown(object sender, KeyEventArgs e)
    {
      if ((TbxDescription.Focused == false && e.KeyCode == Keys.Return) || (e.KeyCode == Keys.F6))
      {
        DialogResult = DialogResult.OK;
        this.Close();
      }
      else if (e.KeyCode == Keys.F7)
      {
        ResetThisAppointment();
        DialogResult = DialogResult.Cancel;
        this.Close();
      }
    }
    /// <summary>
    /// Single exit point for both objects. OK pushes the final control values into ThisAppointment
    /// and ThisAppointmentDetails, and Cancel copies the details' subject, owner, description and
    /// times back onto ThisAppointment.
    /// </summary>
    private void Work_hour_change_data_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        // set appointment
        SetThisAppointment();
      }
      else if (DialogResult == DialogResult.Cancel)
      {
        // reset appointment
        ResetThisAppointment();
      }
    }
    #endregion
    #region Documents panel
    /// <summary>
    /// Only sets the result. The final sync happens in FormClosing.
    /// </summary>
    private void buOk_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.OK;
      this.Close();
    }
    #endregion

    private void buCancel_Click(object sender, System.EventArgs e)
    {
      // The reset also runs in FormClosing with the same inputs, so ThisAppointment ends up the
      // same either way.
      ResetThisAppointment();
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }
    //----------------------------------------- EVENTS - START - ----------------------------------------------------------
    #region TbxDate
    private void TbxDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Shared Validating handler of the date, start and end editors. It combines TbxDate's day
      // with the two times of day. An all-day event ends at the next midnight, and an end earlier
      // than the start is moved to start plus one hour. For example, start 23:45 and end 23:30
      // become an end of 00:45 on the next day. An end equal to the start is kept as it is.
      var dt = TbxDate.DateTime.Date;
      var st = TbxStartTime.DateTime.TimeOfDay;
      var et = TbxEndTime.DateTime.TimeOfDay;
      //
      var vDate = dt.Add(st);
      var newDate = dt.Add(et);
      if (CbxAllDayEvent.Checked)
        newDate = dt.AddDays(1);
      else if (newDate < vDate)
        newDate = vDate.AddHours(1);

      // Writing all three editors back keeps their date parts identical. Each assignment that
      // changes a value raises ValueChanged and therefore SetThisAppointment.
      TbxDate.DateTime = vDate;
      TbxStartTime.DateTime = vDate;
      TbxEndTime.DateTime = newDate;
    }
    private void TbxDate_ValueChanged(object sender, System.EventArgs e)
    {
      SetThisAppointment();
    }
    /// <summary>
    /// Picking a day from the drop-down also syncs, in addition to ValueChanged.
    /// </summary>
    private void TbxDate_AfterCloseUp(object sender, System.EventArgs e)
    {
      SetThisAppointment();
    }
    //-----------------------------------------------------------------------------
    #endregion
    #region TbxStartTime
    private void TbxStartTime_Enter(object sender, System.EventArgs e)
    {
      // Selects the whole mask on entry, so a typed time replaces the old one instead of mixing
      // with it.
      TbxStartTime.SelectAll();
    }
    private void TbxStartTime_ValueChanged(object sender, System.EventArgs e)
    {
      SetThisAppointment();
    }
    #endregion
    #region TbxEndTime
    private void TbxEndTime_Enter(object sender, System.EventArgs e)
    {
      TbxEndTime.SelectAll();
    }
    private void TbxEndTime_ValueChanged(object sender, System.EventArgs e)
    {
      SetThisAppointment();
    }
    #endregion
    #region CbxEmployees
    //-----------------------------------------------------------------------------
    //
    // InitializeLayout()
    //
    //-----------------------------------------------------------------------------
    private void CbxEmployees_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      // The combo's drop-down shows only the Name column under the caption "Navn". Every other
      // column of band 0 is hidden first, so new properties on Medarbejder stay invisible. A click
      // selects a single whole row.
      int colVisPos = 0;
      //
      CbxEmployees.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      CbxEmployees.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      CbxEmployees.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      // Hide all columns
      var band0 = e.Layout.Bands[0];
      for (int i = 0; i <= band0.Columns.Count - 1; i++)
      {
        band0.Columns[i].Hidden = true;
        GridFilter.@default = band0.Columns[i];
      }

      // Contact Person - Name
      colVisPos += 1;
      band0.Columns["Name"].Header.Caption = "Navn";
      band0.Columns["Name"].Width = 160;
      band0.Columns["Name"].Header.VisiblePosition = colVisPos;
      band0.Columns["Name"].Hidden = false;
      band0.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

      // Selection
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    /// <summary>
    /// F5 opens a searchable employee grid instead of the plain drop-down. The form is sent behind
    /// the search dialog and brought back once it closes. e.Handled stops the combo from handling
    /// F5 itself.
    /// </summary>
    private void CbxEmployees_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5)
      {
        SendToBack();
        e.Handled = true;
        
        SelectSearchFromGridForm_3 f5Form = new SelectSearchFromGridForm_3();

        _runWaitForm = new WaitFormSmall();
        _runWaitForm.Show();
        _runWaitForm.SetLoaderText("Indlæser.. [ Medarbejder ]..", 500);

        DataTable mitarbejder = new DataTable();
        // Reloads only when Load returned no employees. This reload has no IsActive filter, and
        // the grid below still shows only employees with ShowOnCalendar set.
        if (EmployeesList.Count == 0)
        {
          using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
          {
            // indlæs alle medarbejdere
            EmployeesList = EF_DataContext.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId)
            .OrderBy(ob => ob.Name).ToList();
          }
        }
        mitarbejder = ListConverter.ListConverter_ToDataTable<Medarbejder>(EmployeesList.Where(w => w.ShowOnCalendar == true).ToList(), "Medarbejder");

        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
        _runWaitForm.CloseWaitForm(200);
        _runWaitForm.Dispose();

        // The grid offers three searchable columns: name, username and initials, with the given
        // widths. Their names must match Medarbejder properties, because the table is built from
        // that type.
        f5Form._dtValgFra = mitarbejder;
        f5Form._field1_name = "Name";
        f5Form._field1_title = "Navn";
        f5Form._field1_search = true;
        f5Form._field1_convert = true;
        f5Form._field1_width = 150;
        //
        f5Form._field2_name = "Username";
        f5Form._field2_title = "Brugernavn";
        f5Form._field2_search = true;
        f5Form._field2_convert = true;
        f5Form._field2_width = 150;
        //
        f5Form._field3_name = "Initials";
        f5Form._field3_title = "Initialer";
        f5Form._field3_search = true;
        f5Form._field3_convert = true;
        f5Form._field3_width = 70;
        //
        f5Form.searchtext_method.Value = generally_settings.F5_searchtext_method;
        //
        f5Form.empty_grid = false;
        f5Form.form_width = 438;
        f5Form.tbSearchText.Focus();

        // On OK the owner becomes the Id cell of the grid's active row. The assignment raises
        // CbxEmployees_ValueChanged and therefore a sync.
        DialogResult rs_search = f5Form.ShowDialog();
        if (rs_search == DialogResult.OK)
          CbxEmployees.Value = f5Form.gridValgFrom.ActiveRow.Cells["Id"].Value.ToString();

        f5Form.Dispose();

        BringToFront();
      }
    }
    private void CbxEmployees_ValueChanged(object sender, System.EventArgs e)
    {
      // A new owner is parsed from the combo value inside SetThisAppointment and written to
      // ThisAppointment.OwnerKey.
      SetThisAppointment();
    }
    #endregion
    #region CbxWorkOrders
    //-----------------------------------------------------------------------------
    //
    // InitializeLayout()
    //
    //-----------------------------------------------------------------------------
    private void CbxWorkOrders_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      // Shows four columns in this order: number, title, customer number and customer name. The
      // column keys must match EmployeeJournal_WorkOrderHeader properties, because the combo is
      // bound to a list of that type.
      int colVisPos = 0;
      //
      CbxWorkOrders.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      CbxWorkOrders.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      CbxWorkOrders.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      // Hide all columns
      var band0 = e.Layout.Bands[0];
      for (int i = 0; i <= band0.Columns.Count - 1; i++)
      {
        band0.Columns[i].Hidden = true;
        GridFilter.@default = band0.Columns[i];
      }

      // Id
      colVisPos += 1;
      band0.Columns["BilagsNr"].Header.Caption = "Nr.";
      band0.Columns["BilagsNr"].Width = 80;
      band0.Columns["BilagsNr"].Header.VisiblePosition = colVisPos;
      band0.Columns["BilagsNr"].Hidden = false;
      band0.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;

      // Title
      colVisPos += 1;
      band0.Columns["OpgTitle"].Header.Caption = "opgave title";
      band0.Columns["OpgTitle"].Width = 160;
      band0.Columns["OpgTitle"].Header.VisiblePosition = colVisPos;
      band0.Columns["OpgTitle"].Hidden = false;
      band0.Columns["OpgTitle"].CellAppearance.TextHAlign = HAlign.Left;

      // Debitor-Nr
      colVisPos += 1;
      band0.Columns["FakKundeNr"].Header.Caption = "Debitor";
      band0.Columns["FakKundeNr"].Width = 100;
      band0.Columns["FakKundeNr"].Header.VisiblePosition = colVisPos;
      band0.Columns["FakKundeNr"].Hidden = false;
      band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;

      // Debitor-Navn
      colVisPos += 1;
      band0.Columns["FakKundeNavn"].Header.Caption = "Debitor navn";
      band0.Columns["FakKundeNavn"].Width = 160;
      band0.Columns["FakKundeNavn"].Header.VisiblePosition = colVisPos;
      band0.Columns["FakKundeNavn"].Hidden = false;
      band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;

      // Selection
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    private void CbxWorkOrders_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F5)
      {
        e.Handled = true;
        // e.Handled keeps the combo from handling F5 while the search dialog is open.
        SearchWorkorder();
      }
    }
    private void CbxWorkOrders_ValueChanged(object sender, System.EventArgs e)
    {
      // The work order texts are filled first, so the sync that follows copies the new work
      // order's title and description into both appointment objects.
      FillWorkOrderDescription();
      SetThisAppointment();
    }
    #endregion
    #region Cb_wo_status
    private void Cb_wo_status_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
    }

    private void Cb_wo_status_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
    {
    }

    private void Cb_wo_status_ValueChanged(object sender, System.EventArgs e)
    {
    }
    #endregion
    #region CbxInternalType
    //-----------------------------------------------------------------------------
    //
    // InitializeLayout()
    //
    //-----------------------------------------------------------------------------
    private void CbxInternalType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      // Shows only TypeText, under the caption "Name". All other columns are hidden, and a click
      // selects a single row.
      int colVisPos = 0;
      //
      CbxInternalType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      CbxInternalType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
      CbxInternalType.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
      // Hide all columns
      var band0 = e.Layout.Bands[0];
      for (int i = 0; i <= band0.Columns.Count - 1; i++)
      {
        band0.Columns[i].Hidden = true;
        GridFilter.@default = band0.Columns[i];
      }

      // Title
      colVisPos += 1;
      band0.Columns["TypeText"].Header.Caption = "Name";
      band0.Columns["TypeText"].Width = 200;
      band0.Columns["TypeText"].Header.VisiblePosition = colVisPos;
      band0.Columns["TypeText"].Hidden = false;
      band0.Columns["TypeText"].CellAppearance.TextHAlign = HAlign.Left;

      // Selection
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
    private void CbxInternalType_ValueChanged(object sender, System.EventArgs e)
    {
      // A null or non-numeric value parses to 0 and is stored as internal_type 0.
      // internal_type_name changes only when a matching type exists, so an Id with no match keeps
      // the previous name.
      int.TryParse(Convert.ToString(CbxInternalType.Value), out var InternalType);

      ThisAppointmentDetails.internal_type = InternalType;

      var internaltype = InternalTypeList.FirstOrDefault(w => w.Id == InternalType);
      if (internaltype != null)
        ThisAppointmentDetails.internal_type_name = internaltype.TypeText ?? "";

      SetThisAppointment();
    }
    #endregion
    #region TbxDescription
    private void TbxDescription_KeyDown(object sender, KeyEventArgs e)
    {
      // Ctrl+F opens the fixed text picker. SuppressKeyPress keeps the "f" from being typed into
      // the box. A chosen text replaces the whole content instead of being inserted at the caret,
      // and cancelling leaves the text unchanged.
      if (e.Control && e.KeyCode == Keys.F)
      {
        e.SuppressKeyPress = true;

        var txtResult = Ctrl_F();
        if (!string.IsNullOrEmpty(txtResult))
          TbxDescription.Text = txtResult;
      }
    }
    #endregion
    #region TbxInternalNote
    private void TbxInternalNote_KeyDown(object sender, KeyEventArgs e)
    {
      // Same Ctrl+F behaviour as the description box, applied to the internal note.
      if (e.Control && e.KeyCode == Keys.F)
      {
        e.SuppressKeyPress = true;

        var txtResult = Ctrl_F();
        if (!string.IsNullOrEmpty(txtResult))
          TbxInternalNote.Text = txtResult;
      }
    }
    #endregion
    
    //----------------------------------------- EVENTS - END - ----------------------------------------------------------
    #region Functions
    //-----------------------------------------------------------------------------
    //
    // FillWorkOrderDescription()
    //
    //-----------------------------------------------------------------------------
    private void FillWorkOrderDescription()
    {
      // Reads the work order number from the combo. A value that parses to 0 leaves work_order_no
      // unchanged. The texts are copied only for work order appointments, so internal appointments
      // keep what the user typed.
      if (ThisAppointmentDetails != null)
      {
        int.TryParse(Convert.ToString(CbxWorkOrders.Value), out var WorkOrderNo);
        if (WorkOrderNo != 0)
          ThisAppointmentDetails.work_order_no = WorkOrderNo;

        // Matches on BilagsNr alone; _WorkOrders_TMP already holds only the active company's work
        // orders.
        var Wo = _WorkOrders_TMP.FirstOrDefault(w => w.BilagsNr == WorkOrderNo);
        if (Wo != null)
        {
          if (ThisAppointmentDetails.appointment_type == "workorder") // work order
          {
            TbxSubject.Text = Wo.OpgTitle;
            TbxDescription.Text = Wo.OpgBeskrivelse;
            TbxInternalNote.Text = Wo.OpgInternTxt;
          }
        }
      }
    }
    //-----------------------------------------------------------------------------
    //
    // SetThisAppointment()
    //
    //-----------------------------------------------------------------------------
    private void SetThisAppointment()
    {
      // Does nothing until Run_SetThisAppointment is true and ThisAppointment exists. It fills
      // ThisAppointmentDetails first and then the Appointment. The start and end come from the
      // time editors' full DateTime, which TbxDate_Validating keeps on the chosen day. locked is
      // always written as false.
      if (Run_SetThisAppointment && ThisAppointment != null)
      {
        if (ThisAppointmentDetails != null)
        {
          int InternalType;
          ThisAppointmentDetails.owner_key = OwnerKey.ToString();
          ThisAppointmentDetails.owner_name = CbxEmployees.Text;
          ThisAppointmentDetails.subject = TbxSubject.Text;
          ThisAppointmentDetails.description = TbxDescription.Text;
          ThisAppointmentDetails.start_datetime = TbxStartTime.DateTime;
          ThisAppointmentDetails.end_datetime = TbxEndTime.DateTime;
          ThisAppointmentDetails.all_day_event = CbxAllDayEvent.Checked;
          ThisAppointmentDetails.location = TbxLocation.Text;
          ThisAppointmentDetails.locked = false;
          ThisAppointmentDetails.internal_note = TbxInternalNote.Text;
          //
          int.TryParse(Convert.ToString(CbxWorkOrders.Value), out var workOrderNo);
          ThisAppointmentDetails.work_order_no = workOrderNo;
          //
          int.TryParse(Convert.ToString(CbxEmployees.Value), out OwnerKey);
          // The radio's DataValue is stored as text, either "internal" or "workorder".
          ThisAppointmentDetails.appointment_type = Convert.ToString(RdoAppointmentType.Value);
          //
          int.TryParse(Convert.ToString(CbxInternalType.Value), out InternalType);
          ThisAppointmentDetails.internal_type = InternalType;

          // As in CbxInternalType_ValueChanged, internal_type_name keeps its previous value when
          // no internal type has the selected Id, for example Id 0.
          var internaltype = InternalTypeList.FirstOrDefault(w => w.Id == InternalType);
          if (internaltype != null)
            ThisAppointmentDetails.internal_type_name = internaltype.TypeText ?? "";
        }

        // The Appointment receives only the owner, subject, description, times, all-day flag,
        // location and lock. The work order, type, internal note and internal type exist only on
        // the details record.
        ThisAppointment.OwnerKey = OwnerKey.ToString();
        ThisAppointment.Subject = TbxSubject.Text;
        ThisAppointment.Description = TbxDescription.Text;
        ThisAppointment.StartDateTime = TbxStartTime.DateTime;
        ThisAppointment.EndDateTime = TbxEndTime.DateTime;
        ThisAppointment.AllDayEvent = CbxAllDayEvent.Checked;
        ThisAppointment.Location = TbxLocation.Text;
        ThisAppointment.Locked = false;
      }
    }
    //-----------------------------------------------------------------------------
    //
    // ResetThisAppointment()
    //
    //-----------------------------------------------------------------------------
    private void ResetThisAppointment()
    {
      // Runs only when details exist. If no Appointment was given, it creates one spanning the
      // details' start and end. Only the subject, owner, description, start and end are copied
      // back; the all-day flag and location stay as they are.
      if (ThisAppointmentDetails != null)
      {
        if (ThisAppointment == null)
          ThisAppointment = new Appointment(ThisAppointmentDetails.start_datetime, ThisAppointmentDetails.end_datetime);

        ThisAppointment.Subject = ThisAppointmentDetails.subject;
        ThisAppointment.OwnerKey = ThisAppointmentDetails.owner_key;
        ThisAppointment.Description = ThisAppointmentDetails.description;
        ThisAppointment.StartDateTime = ThisAppointmentDetails.start_datetime;
        ThisAppointment.EndDateTime = ThisAppointmentDetails.end_datetime;
      }
    }
    //-----------------------------------------------------------------------------
    //
    // SearchWorkorder()
    //
    //-----------------------------------------------------------------------------
    private void SearchWorkorder()
    {
      // The work order list is reloaded only when it is empty. The search returns the chosen work
      // order's BilagsNr as text.
      SendToBack();

      _runWaitForm = new WaitFormSmall();
      _runWaitForm.Show();
      _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre ]..", 500);

      // indlæs alle arbejdsordre
      if (_WorkOrders_TMP.Count == 0)
      {
        using (LandaroStdDirectoriesEntities WorkOrdersContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
        {
          Fill_WorkOrders_TMP(WorkOrdersContext);
        }
      }

      DataTable wo = ListConverter.ListConverter_ToDataTable<EmployeeJournal_WorkOrderHeader>(_WorkOrders_TMP);

      _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
      _runWaitForm.CloseWaitForm(200);
      _runWaitForm.Dispose();

      // find arbejdsordre
      DialogResult rs_search = new DialogResult();
      var scanvalue = "";

      scanvalue = F5_search.search_of_work_orders(wo, "", ref rs_search, "BilagsNr", false, "", "", false);
      if (rs_search == DialogResult.OK)
      {
        // Setting the combo raises CbxWorkOrders_ValueChanged, which loads the texts and syncs. An
        // empty result leaves the selection unchanged.
        if (!string.IsNullOrEmpty(scanvalue)) CbxWorkOrders.Value = scanvalue; // set selected
      }

      BringToFront();
    }
    //-----------------------------------------------------------------------------
    //
    // Fill_WorkOrders_TMP()
    //
    //-----------------------------------------------------------------------------
    private void Fill_WorkOrders_TMP(LandaroStdDirectoriesEntities WorkOrdersContext)
    {
      // Replaces _WorkOrders_TMP with the active company's work orders, excluding OpgStatus 5 and
      // 6. The projection runs inside the LINQ to Entities query. A null status becomes 0, a null
      // mobil_id becomes "", and null planned dates become the default DateTime. If the query
      // throws, the error is logged and the previous list is kept, because the assignment is never
      // reached.
      try
      {
        DateTime.TryParse(Convert.ToString(TbxStartTime.Value), out var StartTime);
        DateTime.TryParse(Convert.ToString(TbxEndTime.Value), out var EndTime);
        //
        _WorkOrders_TMP = WorkOrdersContext.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && (w.OpgStatus != 5 && w.OpgStatus != 6))
                          .Select(p => new EmployeeJournal_WorkOrderHeader()
                          {
                            Id = p.Id,
                            Company = p.Company,
                            BilagsType = p.BilagsType,
                            BilagsNr = p.BilagsNr,
                            FakKundeNr = p.FakKundeNr,
                            FakKundeNavn = p.FakKundeNavn,
                            OrdreStatus = p.OrdreStatus,
                            Alfa1 = p.Alfa1,
                            OpgBeskrivelse = p.OpgBeskrivelse,
                            OpgStatus = (p.OpgStatus == null ? 0 : (int)p.OpgStatus),
                            OpgTitle = p.OpgTitle,
                            OpgInternTxt = p.OpgInternTxt,
                            mobil_id = p.mobil_id ?? "",
                            OpgPlanStartDate = p.OpgPlanStartDate ?? new DateTime(),
                            OpgPlanEndDate = p.OpgPlanSlutDate ?? new DateTime(),
                          }).ToList();


      }
      catch (Exception e)
      {
        // The log entry is named with the current time, where "/" and spaces are replaced by "_"
        // and ":" is removed.
        Log_files.Error_log_email(
          "TryCatch",
          System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
          "EmployeeJournal.cs Fill_WorkOrders_TMP (#FULL)",
          e
        );
      }
    }
    //-----------------------------------------------------------------------------
    //
    // FillComboBoxWoStatus()
    //
    //-----------------------------------------------------------------------------
    private void FillComboBoxWoStatus()
    {
    }
    //-----------------------------------------------------------------------------
    //
    // Ctrl_F
    //
    //-----------------------------------------------------------------------------
    private string Ctrl_F()
    {
      // Returns the Text of the fixed text chosen in the picker, or "" when the picker is not
      // confirmed with OK. Callers treat "" as "leave the box unchanged". The connection is opened
      // with this form's Name, and the texts are requested with the argument 4.
      string return_value = "";
      
      using (db_conn sql = new db_conn(Name))
      {
        _runWaitForm = new WaitFormSmall();
        _runWaitForm.Show();
        _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);

        DataTable textDt = db_text_archiv_func.Get_form_fixed_texts(4, sql.da);
        
        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
        _runWaitForm.CloseWaitForm(200);
        _runWaitForm.Dispose();


        var rs_systemkalder = DialogResult.None;
        var scanvalue = F5_search.search_of_fixed_text(textDt, "", ref rs_systemkalder, "Text");
        if (rs_systemkalder == DialogResult.OK)
          return_value = scanvalue;
      }

      return return_value;
    }
    //-----------------------------------------------------------------------------
    //
    // SetMedarbejder()
    //
    //-----------------------------------------------------------------------------
    bool employee_is_beeing_set = false;
    /// <summary>
    /// Rebuilds the work order employee list from EmployeesList, limited to employees with
    /// ShowOnWorkorder set. While employee_is_beeing_set is true,
    /// LvWoEmployees_ItemCheckStateChanged ignores the check changes made here, so filling the list
    /// writes nothing to the database. The flag is cleared on both the normal and the exception
    /// path.
    /// </summary>
    private void SetMedarbejder()
    {
      employee_is_beeing_set = true;
      try
      {
        using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
        {
          // set selected workorder
          var Wo = _WorkOrders_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ThisAppointmentDetails.work_order_no);
          if (Wo != null)
          {
            LvWoEmployees.Items.Clear();
            LvWoEmployees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            LvWoEmployees.ViewSettingsList.ImageSize = System.Drawing.Size.Empty;
            
            // Fill employees
            foreach (var item in EmployeesList.Where(w => w.ShowOnWorkorder == true).OrderBy(ob => ob.Name).ToList())
            {
              // The item key is the employee Id as text, and Tag holds the Id as a number.
              // LvWoEmployees_ItemCheckStateChanged parses Tag to find the employee.
              var listItem = LvWoEmployees.Items.Add(Convert.ToString(item.Id), item.Name);
              listItem.Tag = item.Id;
              // find selected employees
              foreach (var employee in SelWoEmployeesList)
              {
                // Each pass resets the state to Unchecked before comparing, so the item ends
                // Checked only when some assignment matches and the loop breaks. With no
                // assignments the loop body never runs.
                listItem.CheckState = CheckState.Unchecked;
                if (employee.MedarbejderId == item.Id)
                {
                  listItem.CheckState = CheckState.Checked;
                  break;
                }
              }
            }
          }
        }
      }
      catch { employee_is_beeing_set = false; }

      employee_is_beeing_set = false;
    }
    #endregion
    //-----------------------------------------------------------------------------
    //
    // CbxAllDayEvent_CheckedChanged()
    //
    //-----------------------------------------------------------------------------
    private void CbxAllDayEvent_CheckedChanged(object sender, EventArgs e)
    {
      // Checking sets the start to 00:00 of the chosen date and the end to 00:00 of the next day,
      // and locks both editors. For example, day 5 becomes day 5 00:00 to day 6 00:00. Unchecking
      // sets 08:00 to 09:00 of that date and unlocks the editors. An unparsable date falls back to
      // today when checking. Each assignment raises ValueChanged and therefore a sync.
      DateTime.TryParse(Convert.ToString(TbxDate.Value), out DateTime DateSelected);

      if (CbxAllDayEvent.Checked)
      {
        if (DateSelected == DateTime.MinValue)
          DateSelected = DateTime.Now.Date;

        TbxStartTime.Value = DateSelected.Date;
        TbxStartTime.Enabled = false;
        TbxEndTime.Value = DateSelected.Date.AddDays(1);
        TbxEndTime.Enabled = false;
      }
      else
      {
        TbxStartTime.Value = DateSelected.Date.AddHours(8);
        TbxStartTime.Enabled = true;
        TbxEndTime.Value = DateSelected.Date.AddHours(9);
        TbxEndTime.Enabled = true;
      }
    }
    //-----------------------------------------------------------------------------
    //
    // RdoAppointmentType_ValueChanged()
    //
    //-----------------------------------------------------------------------------
    private void RdoAppointmentType_ValueChanged(object sender, EventArgs e)
    {
      // Writes the type straight into the details. In edit mode the work order combo unlocks only
      // when no work order is set; in add mode it is always editable. "workorder" locks the text
      // boxes and fills them from the work order. "internal" unlocks them and clears them. Any
      // other value changes no controls.
      ThisAppointmentDetails.appointment_type = Convert.ToString(RdoAppointmentType.Value);
      if (action == add_edit_delete.edit)
      {
        if (ThisAppointmentDetails.work_order_no <= 0)
          CbxWorkOrders.ReadOnly = false;
        else
          CbxWorkOrders.ReadOnly = true;
      }
      else
        CbxWorkOrders.ReadOnly = false;

      if (ThisAppointmentDetails.appointment_type == "workorder") // work order
      {
        CbxWorkOrders.Enabled = true;
        LvWoEmployees.Enabled = true;
        CbxInternalType.Enabled = false;
        TbxSubject.ReadOnly = true;
        TbxDescription.ReadOnly = true;
        TbxInternalNote.ReadOnly = true;

        // Work order text
        FillWorkOrderDescription();
      }
      else if (ThisAppointmentDetails.appointment_type == "internal") // internal
      {
        CbxWorkOrders.Enabled = false;
        LvWoEmployees.Enabled = false;
        CbxInternalType.Enabled = true;
        TbxSubject.ReadOnly = false;
        TbxDescription.ReadOnly = false;
        TbxInternalNote.ReadOnly = false;
        TbxSubject.Text = "";
        TbxDescription.Text = "";
        TbxInternalNote.Text = "";
      }
    }
    //-----------------------------------------------------------------------------
    //
    // BtnCopy_Click()
    //
    //-----------------------------------------------------------------------------
    private async void BtnCopy_Click(object sender, EventArgs e)
    {
      // Saves a new appointment built from the current control values, not from ThisAppointment.
      // It also updates ThisAppointmentDetails' work order number and internal type and reparses
      // OwnerKey from the owner combo. The new record gets the id returned by
      // AddScheduleAppointment as data_key and is sent to the mobile app. For a work order
      // appointment the owner is added to the work order's employees. Any exception is logged and
      // shown in a message box.
      using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
      {
        if (ThisAppointment != null)
        {
          int.TryParse(Convert.ToString(CbxWorkOrders.Value), out var workOrderNo);
          ThisAppointmentDetails.work_order_no = workOrderNo;
          //
          int.TryParse(Convert.ToString(CbxEmployees.Value), out OwnerKey);

          DateTime.TryParse(Convert.ToString(TbxStartTime.Value), out DateTime StartTime);
          DateTime.TryParse(Convert.ToString(TbxEndTime.Value), out DateTime EndTime);
          var Subject = TbxSubject.Text;
          var Description = TbxDescription.Text;
          var InternalDescription = TbxInternalNote.Text;
          var AllDayEvent = CbxAllDayEvent.Checked;
          var AppointmentType = Convert.ToString(RdoAppointmentType.Value);

          int.TryParse(Convert.ToString(CbxInternalType.Value), out var InternalType);
          ThisAppointmentDetails.internal_type = InternalType;

          var Location = TbxLocation.Text;

          try
          {

            var AddAppointment = new AppointmentDetails
            {
              work_order_no = workOrderNo,
              owner_key = OwnerKey.ToString(),
              start_date = StartTime.Date,
              start_datetime = StartTime,
              end_date = EndTime.Date,
              end_datetime = EndTime,
              subject = Subject,
              description = Description,
              internal_note = InternalDescription,
              all_day_event = AllDayEvent,
              appointment_type = AppointmentType,
              internal_type = InternalType,
              locked = false,
              location = Location
            };
            // Indsæt aftale i tmp-tabellen
            var NewAppointment = ScheduleFunctions.AddScheduleAppointment(AddAppointment);
            // The mobile update below sends data_key, so it must hold the id of the record just
            // created.
            AddAppointment.data_key = NewAppointment.id;

            // Opdater til mobilen.
            await LandaroMobileFunctions.CalendarLandaroToApp_Single(AddAppointment);

            // WorkOrder Employee
            if (ThisAppointmentDetails.work_order_no != 0)
            {
              // get workorder
              var Wo = _WorkOrders_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ThisAppointmentDetails.work_order_no);
              if (Wo != null)
              {
                // Add employee to workorder
                if (!EF_DataContext.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.MedarbejderId == OwnerKey && w.OpgaveId == Wo.Id).Any())
                {
                  var AddWoMedarbejder = new OPGMedarbejder
                  {
                    Company = GlobalVar.ActiveId,
                    OpgaveId = Wo.Id,
                    MedarbejderId = OwnerKey,
                    Archived = false,
                    c_date = System.DateTime.Now,
                    c_by = GlobalVar._CurrentUserId,
                    m_date = System.DateTime.Now,
                    m_by = GlobalVar._CurrentUserId
                  };
                  EF_DataContext.OPGMedarbejder.Add(AddWoMedarbejder);
                }
              }
            }

            // Commits the OPGMedarbejder row added on this context. It also runs when nothing was
            // added.
            EF_DataContext.SaveChanges();
            // end

            // after save init appointment
            ThisAppointmentDetails.owner_key = OwnerKey.ToString();
            ThisAppointmentDetails.owner_name = CbxEmployees.Text;
            ThisAppointment.OwnerKey = OwnerKey.ToString();
          }
          catch (Exception ex)
          {
            Log_files.Error_log_email(
              "TryCatch",
              System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
              "Work_hour_change_data.cs BtnCopy_Click (#FULL)",
              ex
            );
            LandaroMessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }
    //-----------------------------------------------------------------------------
    //
    // LvWoEmployees_ItemCheckStateChanged()
    //
    //-----------------------------------------------------------------------------
    private void LvWoEmployees_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
    {
      // Reacts only to clicks by the user; changes made while SetMedarbejder fills the list are
      // ignored. The appointment's owner cannot be unchecked: the state is forced back to Checked
      // and nothing is written. Any other employee is added to or removed from the work order.
      if (!employee_is_beeing_set)
      {
        var emp_tag = e.Item.Tag;

        int.TryParse(Convert.ToString(emp_tag), out var emp_id);
        int.TryParse(Convert.ToString(CbxEmployees.Value), out var emp_awner);

        // Skip appointment owner
        if (emp_id != emp_awner)
        {
          UpdSelectedEmployess(emp_id, e.Item.CheckState);
        }
        else // keep checked state
          e.Item.CheckState = CheckState.Checked;
      }
    }
    //-----------------------------------------------------------------------------
    //
    // LvWoEmployees_MouseEnterElement()
    //
    // Force 'listview' to have focus 
    //-----------------------------------------------------------------------------
    private void LvWoEmployees_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
    {
      if (!LvWoEmployees.Focused)
        LvWoEmployees.Focus();
    }
    //-----------------------------------------------------------------------------
    //
    // UpdSelectedEmployess()
    //
    //-----------------------------------------------------------------------------
    private async void UpdSelectedEmployess(int employee_id, CheckState _CheckState)
    {
      // Applies one check change to the selected work order in the database, then, when the mobile
      // app is enabled, sends the work order's current assignee list to the API. An unknown
      // employee Id returns at once. Every exception, including a failed PUT, is logged and not
      // shown to the user.
      var LandaroEmployee = EmployeesList.Where(w => w.Id == employee_id).FirstOrDefault();
      if (LandaroEmployee == null) return;

      var txt_wo_title = LandaroEmployee.Name;

      // update employee on workorder
      try
      {
        var Wo = _WorkOrders_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == ThisAppointmentDetails.work_order_no);
        if (Wo != null)
        {
          using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
          {
            // check work order employee
            if (_CheckState == CheckState.Checked)
            {
              // Checking adds an assignment row with no duplicate check. Items in the list already
              // have ShowOnWorkorder set, because SetMedarbejder filters on it.
              if (LandaroEmployee.ShowOnWorkorder == true)
              {
                // Add employee to workorder
                var AddWoMedarbejder = new OPGMedarbejder
                {
                  Company = GlobalVar.ActiveId,
                  MedarbejderId = employee_id,
                  OpgaveId = Wo.Id,
                  Archived = false,
                  c_date = System.DateTime.Now,
                  c_by = GlobalVar._CurrentUserId
                };
                EF_DataContext.OPGMedarbejder.Add(AddWoMedarbejder);
              }

              // create employee appointment for workorder
              var StartTime = Wo.OpgPlanStartDate;
              // The new employee appointment lasts one hour from the work order's planned start.
              // For example, a planned start of 07:00 gives 07:00 to 08:00. A work order with no
              // planned start was projected with the default DateTime, so its appointment falls on
              // day one of year one.
              var EndTime = Wo.OpgPlanStartDate.AddHours(1);

              // convert values to appointment
              var Subject = TbxSubject.Text;
              var Description = TbxDescription.Text;
              var InternalDescription = TbxInternalNote.Text;
              var AllDayEvent = CbxAllDayEvent.Checked;
              var AppointmentType = Convert.ToString(RdoAppointmentType.Value);
              int.TryParse(Convert.ToString(CbxInternalType.Value), out var InternalType);
              ThisAppointmentDetails.internal_type = InternalType;

              var Location = TbxLocation.Text;

              var AddAppointment = new AppointmentDetails
              {
                work_order_no = ThisAppointmentDetails.work_order_no,
                owner_key = employee_id.ToString(),
                start_date = StartTime.Date,
                start_datetime = StartTime,
                end_date = EndTime.Date,
                end_datetime = EndTime,
                subject = Subject,
                description = Description,
                internal_note = InternalDescription,
                all_day_event = AllDayEvent,
                appointment_type = AppointmentType,
                internal_type = InternalType,
                locked = false,
                location = Location
              };
              
              // employee is showen on calendar
              if (LandaroEmployee.ShowOnCalendar == true)
              {
                // Indsæt aftale i tmp-tabellen
                if (!EF_DataContext.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.work_order_no == ThisAppointmentDetails.work_order_no && w.employee_id == employee_id).Any())
                {
                  try
                  {
                    var NewAppointment = ScheduleFunctions.AddScheduleAppointment(AddAppointment);
                    AddAppointment.data_key = NewAppointment.id;

                    // Opdater til mobilen.
                    await LandaroMobileFunctions.CalendarLandaroToApp_Single(AddAppointment);
                  }
                  catch (Exception ex1)
                  {
                    Log_files.Error_log_email(
                      "TryCatch",
                      System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "Work_hour_change_data.cs UpdSelectedEmployess appointment (#FULL)",
                      ex1
                    );
                  }
                }
              }
              // Commits the assignment row added above.
              EF_DataContext.SaveChanges();
            }
            else if (_CheckState == CheckState.Unchecked)
            {
              // Reloads the non-archived assignments into the field that SetMedarbejder reads, and
              // deletes the rows belonging to this employee instead of archiving them.
              SelWoEmployeesList = EF_DataContext.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == Wo.Id && w.Archived == false)
                                          .ToList();
              // remove employee from workorder
              foreach (var item in SelWoEmployeesList)
              {
                if (item.MedarbejderId == employee_id)
                {
                  EF_DataContext.OPGMedarbejder.Remove(item);
                }
              }
              // remove appointments from employee
              bool remove_appointments = false;
              // The workorder setting decides what happens to the employee's work order
              // appointments. "Remove" deletes them, "Keep" leaves them, and "Ask" shows a yes/no
              // message that names the employee's initials and the work order number. Any other
              // value keeps them.
              if (workorder_settings.wo_calendar_employee_removed == "Remove") remove_appointments = true;
              else if (workorder_settings.wo_calendar_employee_removed == "Keep") remove_appointments = false;
              else if (workorder_settings.wo_calendar_employee_removed == "Ask")
              {
                if (LandaroMessageBox.Show(
                             "Vil du fjerne alle aftaler fra medarbejder " +
                             LandaroEmployee.Initials +
                             " på arbejdsordre " +
                             ThisAppointmentDetails.work_order_no +
                             " ? ",
                             "",
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Asterisk) == DialogResult.Yes)
                  remove_appointments = true;
                else remove_appointments = false;
              }

              if (remove_appointments)
              {
                var SelEmployeeList = EF_DataContext.OPG_employee_work_hours.Where(w => w.company == GlobalVar.ActiveId && w.work_order_no == ThisAppointmentDetails.work_order_no && w.employee_id == employee_id)
                                          .ToList();
                // remove employee from calendar
                foreach (var item in SelEmployeeList)
                {
                  EF_DataContext.OPG_employee_work_hours.Remove(item);
                }
              }
              EF_DataContext.SaveChanges();
            }
          }
          
          // update work order in mobile app
          if (company_settings.mobil_app_status && company_settings.mobil_app_provider.ToLower() == "arkamobile")
          {
            #region Mobil get employee
            // Skal opdateres via webapi i a-mobil
            var LandaroEmployeesIdList = new List<string>();

            // ** Work order employee
            using (LandaroStdDirectoriesEntities EF_DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
              var SelEmployeesList = new List<OPGMedarbejder>();
              // Assignments with Archived false or null, ordered by Id. The local EmployeesList
              // hides the form field and holds only active employees with ShowOnWorkorder set.
              SelEmployeesList = EF_DataContext.OPGMedarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.OpgaveId == Wo.Id && (w.Archived == false || w.Archived == null)).OrderBy(w => w.Id).ToList();

              var EmployeesList = new List<Medarbejder>();
              EmployeesList = EF_DataContext.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true && w.ShowOnWorkorder == true).OrderBy(ob => ob.Name).ToList();

              var employees = LandaroMobileAPI.ApiGetEmployeesCompany(true);

              foreach (OPGMedarbejder Item in SelEmployeesList)
              {
                #region Mobil employee list
                var LandaroEmployee_TMP = EmployeesList.FirstOrDefault(w => w.Id == Item.MedarbejderId);
                // An employee is sent only once, and only with a non-empty mobil_id that also
                // appears in the API's employee list.
                if (LandaroEmployee_TMP != null && !string.IsNullOrEmpty(LandaroEmployee_TMP.mobil_id))
                {
                  if (!LandaroEmployeesIdList.Contains(LandaroEmployee_TMP.mobil_id) && employees.Where(w => w.Id == LandaroEmployee_TMP.mobil_id).Any())
                    LandaroEmployeesIdList.Add(LandaroEmployee_TMP.mobil_id);
                }
                #endregion
              }
              SelEmployeesList = null;
              EmployeesList = null;
              employees = null;
            }
            #endregion

            // Update work order employees in app
            int.TryParse(Convert.ToString(Wo.OpgStatus), out var OpgStatus);
            var employees_LandaroEmployees = "";
            var employees_LandaroEmployees_null = false;

            // The ids are joined as quoted JSON strings. For example, a1 and b2 give "a1","b2".
            // With no ids the array is empty and employeeCanAssignSelf becomes true.
            if (LandaroEmployeesIdList.Count > 0)
              employees_LandaroEmployees = "\"" + string.Join("\",\"", LandaroEmployeesIdList) + "\"";
            else
              employees_LandaroEmployees_null = true;

            var _tmpApi_mobil_id = Wo.mobil_id;

            // For example, this builds {"id": "X","status": 3,"assignedEmployeeIds":
            // ["a1"],"employeeCanAssignSelf": false}. The work order id goes through
            // remove_unwanted_char before it is placed inside the quotes.
            var strJson =
              "{" + "\"id\": \"" + 
              remove_unwanted_char(_tmpApi_mobil_id) + 
              "\"," +
              "\"status\": " + OpgStatus.ToString() + "," +
              "\"assignedEmployeeIds\": " + "[" + employees_LandaroEmployees + "]" + "," +
              "\"employeeCanAssignSelf\": " + employees_LandaroEmployees_null.ToString().ToLower() +
              "}";
            // Sends the JSON as a PUT for this work order's mobile id. The id variable is passed
            // by reference.
            LandaroMobileAPI.ApiPostPutWorkOrdersOnID(ref _tmpApi_mobil_id, strJson, "PUT", true);
          }
        }
      }
      catch (Exception ex) {
        Log_files.Error_log_email(
          "TryCatch",
          System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
          "Work_hour_change_data.cs UpdSelectedEmployess (#FULL)",
          ex
        );
      }
    }
    /// <summary>
    /// Replaces each backslash with " - " and each double quote or colon with a space, so the text
    /// can sit inside a quoted JSON value. For example, a:b"c becomes "a b c". Null and empty input
    /// is returned unchanged.
    /// </summary>
    public static string remove_unwanted_char(string str)
    {
      if (!string.IsNullOrEmpty(str))
        return str.Replace("\\", " - ").Replace("\"", " ").Replace(":", " ");
      else
        return str;
    }
  }
}
