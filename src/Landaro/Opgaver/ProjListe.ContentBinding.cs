/*
 * Wires the project and task editing panels of ProjListe to their data sources through Windows
 * Forms simple data binding. proj_content_binding attaches header, address, text, status, planning
 * and total controls to the current item of _bsHead_proj, and the line amount editors to
 * _bsLines_proj. task_content_binding does the same for the task panel. Each method first clears
 * earlier bindings in the affected group boxes and text controls, then re-adds each binding and
 * calls ReadValue so the control shows the source's current value at once instead of waiting for
 * the next position change.
 */
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// Rebuilds every binding of the project panel. Call it after _bsHead_proj and
        /// _bsLines_proj hold the data to show, because each ReadValue reads their current item at
        /// that moment.
        /// </summary>
        private void proj_content_binding()
        {
            // Clearing comes before any Add because Windows Forms throws ArgumentException when a
            // second binding targets a property that is already bound on the same control. On a
            // repeated call, the old bindings must be gone first.
            DbFunctionsAll.ClearBindingInControl(gb_proj_invoice);
            DbFunctionsAll.ClearBindingInControl(gb_proj_other); 
            DbFunctionsAll.ClearBindingInControl(gb_proj_DebinfoLev);
            DbFunctionsAll.ClearBindingInControl(gb_proj_Totaler);
            DbFunctionsAll.ClearBindingInControl(gb_proj_Info);
            DbFunctionsAll.ClearBindingInControl(gbProjektStatus);

            // The six description, solution and internal-text controls are cleared one by one.
            // Below, each of those three fields is bound to two of these controls.
            tab_proj_description.DataBindings.Clear();
            tab_proj_Intern_txt.DataBindings.Clear();
            tab_proj_solution.DataBindings.Clear();
            tb_proj_description.DataBindings.Clear();
            tab_proj_Intern_txt1.DataBindings.Clear();
            tab_proj_solution1.DataBindings.Clear();
            
            // Check boxes are bound with formatting enabled and DataSourceUpdateMode.OnValidation.
            // A toggled state is written back to the Locked column when the control validates, and
            // formatting handles the conversion between the column value and the bool Checked
            // property.
            cb_proj_Locked.DataBindings.Add("Checked", _bsHead_proj, "Locked", true, DataSourceUpdateMode.OnValidation).ReadValue();
            // The short Add overload uses no formatting and the default OnValidation update mode.
            // ReadValue pushes the current item's value into the control immediately.
            tb_proj_LockedBy.DataBindings.Add("Text", _bsHead_proj, "LockedBy").ReadValue();
            cb_proj_FakKundeNr.DataBindings.Add("Text", _bsHead_proj, "FakKundeNr").ReadValue();
            tb_proj_FakNavn.DataBindings.Add("Text", _bsHead_proj, "FakKundeNavn").ReadValue();
            tb_proj_FakAtt.DataBindings.Add("Text", _bsHead_proj, "FakKundeAtt").ReadValue();
            tb_proj_FakAdr1.DataBindings.Add("Text", _bsHead_proj, "FakKundeAdr1").ReadValue();
            tb_proj_FakAdr2.DataBindings.Add("Text", _bsHead_proj, "FakKundeAdr2").ReadValue();
            tb_proj_FakPostNr.DataBindings.Add("Text", _bsHead_proj, "FakKundePostNr").ReadValue();
            tb_proj_FakBy.DataBindings.Add("Text", _bsHead_proj, "FakKundeBy").ReadValue();
            tb_proj_FakLand.DataBindings.Add("Text", _bsHead_proj, "FakKundeLand").ReadValue();
            tb_proj_BilagsNr.DataBindings.Add("Text", _bsHead_proj, "BilagsNr").ReadValue();
            // Each date control gets its own Clear right before its Value binding, so any earlier
            // Value binding is removed whatever the group-box clearing covered.
            cb_proj_BilagsDato.DataBindings.Clear();
            cb_proj_BilagsDato.DataBindings.Add("Value", _bsHead_proj, "BilagsDato").ReadValue(); 
            // Two bindings on one control are allowed here because they target different
            // properties: Text follows BetalBetTxt and Value follows BetalBetNr.
            cb_proj_Betaling.DataBindings.Add("Text", _bsHead_proj, "BetalBetTxt").ReadValue();
            cb_proj_Betaling.DataBindings.Add("Value", _bsHead_proj, "BetalBetNr").ReadValue();
            cb_proj_PrisKode.DataBindings.Add("Text", _bsHead_proj, "DebPrisKode").ReadValue();
            cb_proj_Forfald.DataBindings.Clear();
            cb_proj_Forfald.DataBindings.Add("Value", _bsHead_proj, "ForfaldsDato").ReadValue();
     
            // EAN number, EAN contact, PDF e-mail, order and customer references and the finance
            // account all read from the project header.
            tb_proj_EAN.DataBindings.Add("Text", _bsHead_proj, "EANNr").ReadValue();
            tb_proj_Eankontakt.DataBindings.Add("Text", _bsHead_proj, "EANKontakt").ReadValue();
            tb_proj_PDFMail.DataBindings.Add("Text", _bsHead_proj, "PDFEmail").ReadValue();
            tb_proj_OrdreReference.DataBindings.Add("Text", _bsHead_proj, "OrdreReference").ReadValue();
            tb_proj_KundeRef.DataBindings.Add("Text", _bsHead_proj, "KundeReference").ReadValue();
            tb_proj_EanFinKonto.DataBindings.Add("Text", _bsHead_proj, "FinansKontoNo").ReadValue();


            // The PDF, electronic and print invoice flags are Checked bindings, so they use the
            // same formatting-enabled, OnValidation form as Locked.
            cb_proj_PDFFak.DataBindings.Add("Checked", _bsHead_proj, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cb_proj_EFak.DataBindings.Add("Checked", _bsHead_proj, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cb_proj_PrintFak.DataBindings.Add("Checked", _bsHead_proj, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();

            // ProjBeskrivelse, ProjLoesning and ProjInternTxt are each bound to two controls. Both
            // controls follow the same field of the current header item.
            tab_proj_description.DataBindings.Add("Text", _bsHead_proj, "ProjBeskrivelse").ReadValue();
            tab_proj_solution.DataBindings.Add("Text", _bsHead_proj, "ProjLoesning").ReadValue();
            tab_proj_Intern_txt.DataBindings.Add("Text", _bsHead_proj, "ProjInternTxt").ReadValue();
            tb_proj_description.DataBindings.Add("Text", _bsHead_proj, "ProjBeskrivelse").ReadValue();
            tab_proj_solution1.DataBindings.Add("Text", _bsHead_proj, "ProjLoesning").ReadValue();
            tab_proj_Intern_txt1.DataBindings.Add("Text", _bsHead_proj, "ProjInternTxt").ReadValue();

            // ProjNr is bound no matter how is_project is set. The flag only hides or shows the
            // selector and its label, so with is_project true the value still follows the current
            // row but cannot be seen.
            cbProjekt.DataBindings.Add("Value", _bsHead_proj, "ProjNr").ReadValue();
            if (is_project)
            {
                cbProjekt.Visible = false;
                lProjektNo.Visible = false;
            }
            else
            {
                cbProjekt.Visible = true;
                lProjektNo.Visible = true;
            }
            
            // Status, creator, creation date, responsible, planned start and end, and type appear
            // in two control sets, the second with names ending in 1. Both sets bind the same
            // columns of _bsHead_proj.
            cb_proj_status.DataBindings.Add("Value", _bsHead_proj, "ProjStatus").ReadValue();
            tb_proj_oprettet_af.DataBindings.Add("Text", _bsHead_proj, "ProjCreatedBy").ReadValue();
            cb_proj_oprettet_dato.DataBindings.Add("Value", _bsHead_proj, "ProjCreatedDate").ReadValue();
            cb_proj_responsible.DataBindings.Add("Value", _bsHead_proj, "ProjAnsvarlig").ReadValue();
            cb_proj_planlagt_start.DataBindings.Add("Value", _bsHead_proj, "ProjPlanStartDate").ReadValue();
            cb_proj_planlagt_slut.DataBindings.Add("Value", _bsHead_proj, "ProjPlanSlutDate").ReadValue();
            cb_proj_type.DataBindings.Add("Value", _bsHead_proj, "ProjType").ReadValue();

            cb_proj_status1.DataBindings.Add("Value", _bsHead_proj, "ProjStatus").ReadValue();
            tb_proj_oprettet_af1.DataBindings.Add("Text", _bsHead_proj, "ProjCreatedBy").ReadValue();
            cb_proj_oprettet_dato1.DataBindings.Add("Value", _bsHead_proj, "ProjCreatedDate").ReadValue();
            cb_proj_responsible1.DataBindings.Add("Value", _bsHead_proj, "ProjAnsvarlig").ReadValue();
            cb_proj_planlagt_start1.DataBindings.Add("Value", _bsHead_proj, "ProjPlanStartDate").ReadValue();
            cb_proj_planlagt_slut1.DataBindings.Add("Value", _bsHead_proj, "ProjPlanSlutDate").ReadValue();
            cb_proj_type1.DataBindings.Add("Value", _bsHead_proj, "ProjType").ReadValue();

            // The delivery address mirrors the invoice address block above, with a separate Clear
            // before the LeveringsDato Value binding for the same reason as the other date
            // controls.
            cb_proj_LevNr.DataBindings.Add("Text", _bsHead_proj, "LevKundeNr").ReadValue();
            tb_proj_LevNavn.DataBindings.Add("Text", _bsHead_proj, "LevKundeNavn").ReadValue();
            tb_proj_LevAtt.DataBindings.Add("Text", _bsHead_proj, "LevKundeAtt").ReadValue();
            tb_proj_LevAdr1.DataBindings.Add("Text", _bsHead_proj, "LevKundeAdr1").ReadValue();
            tb_proj_LevAdr2.DataBindings.Add("Text", _bsHead_proj, "LevKundeAdr2").ReadValue();
            tb_proj_LevPostNr.DataBindings.Add("Text", _bsHead_proj, "LevKundePostNr").ReadValue();
            tb_proj_LevBy.DataBindings.Add("Text", _bsHead_proj, "LevKundeBy").ReadValue();
            cb_proj_LevDato.DataBindings.Clear();
            cb_proj_LevDato.DataBindings.Add("Value", _bsHead_proj, "LeveringsDato").ReadValue(); 
            cb_proj_Levering.DataBindings.Add("Text", _bsHead_proj, "Levering").ReadValue();
            tb_proj_Alfa1.DataBindings.Add("Text", _bsHead_proj, "Alfa1").ReadValue();

            // Each amount editor is bound first and then passed to FormatBoundUltraTextEditor, so
            // that call runs on an editor that already holds its binding and current value.
            tb_proj_Subtotal.DataBindings.Add("Text", _bsHead_proj, "Subtotal").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Subtotal);
            tb_proj_BundRabatPct.DataBindings.Add("Text", _bsHead_proj, "BundRabatPct").ReadValue(); FormatBoundUltraTextEditor(tb_proj_BundRabatPct);
            tb_proj_Fragt.DataBindings.Add("Text", _bsHead_proj, "Fragt").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Fragt);
            tb_proj_Momspligtigt.DataBindings.Add("Text", _bsHead_proj, "Momspligtigt").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Momspligtigt);
            tb_proj_MomsPct.DataBindings.Add("Text", _bsHead_proj, "MomsPct").ReadValue(); FormatBoundUltraTextEditor(tb_proj_MomsPct);
            tb_proj_Moms.DataBindings.Add("Text", _bsHead_proj, "Moms").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Moms);
            tb_proj_Total.DataBindings.Add("Text", _bsHead_proj, "Ialt").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Total);
            tb_proj_Rabatblb.DataBindings.Add("Text", _bsHead_proj, "KontantRabat").ReadValue(); FormatBoundUltraTextEditor(tb_proj_Rabatblb);

            // The line editors in pLinjer are cleared and then bound to _bsLines_proj instead of
            // the header. They follow the current line, so moving between lines changes only these
            // four values.
            DbFunctionsAll.ClearBindingInControl(pLinjer);
            tbLinjeKostPris.DataBindings.Add("Text", _bsLines_proj, "VareKøbsPris").ReadValue(); FormatBoundUltraTextEditor(tbLinjeKostPris);
            tbLinjeMomsPligtigBelob.DataBindings.Add("Text", _bsLines_proj, "Ialt").ReadValue(); FormatBoundUltraTextEditor(tbLinjeMomsPligtigBelob);
            tbLinjeMomsProcent.DataBindings.Add("Text", _bsLines_proj, "MomsPct").ReadValue(); FormatBoundUltraTextEditor(tbLinjeMomsProcent);
            tbLinjeMomsBelob.DataBindings.Add("Text", _bsLines_proj, "Moms").ReadValue(); FormatBoundUltraTextEditor(tbLinjeMomsBelob);


        }

        /// <summary>
        /// Rebuilds the task panel's bindings in the same clear-then-add-and-read pattern. Unlike
        /// the project version, it binds no voucher, due or delivery date, no totals except
        /// KontantRabat, and no second set of text or status controls.
        /// </summary>
        private void task_content_binding()
        {

            // Clearing precedes the Adds, as in proj_content_binding, so a repeated call does not
            // try to bind an already bound property.
            DbFunctionsAll.ClearBindingInControl(gb_task_invoice);
            DbFunctionsAll.ClearBindingInControl(gb_task_DebinfoLev);

            tab_task_description.DataBindings.Clear();
            tab_task_Intern_txt.DataBindings.Clear();
            tab_task_solution.DataBindings.Clear();


            // Locked binds Checked with formatting enabled and OnValidation, the same as on the
            // project panel, so edits reach the source when the check box validates.
            cb_task_Locked.DataBindings.Add("Checked", _bsHead_task, "Locked", true, DataSourceUpdateMode.OnValidation).ReadValue();
            tb_task_LockedBy.DataBindings.Add("Text", _bsHead_task, "LockedBy").ReadValue();
            cb_task_FakKundeNr.DataBindings.Add("Text", _bsHead_task, "FakKundeNr").ReadValue();
            tb_task_FakNavn.DataBindings.Add("Text", _bsHead_task, "FakKundeNavn").ReadValue();
            tb_task_FakAtt.DataBindings.Add("Text", _bsHead_task, "FakKundeAtt").ReadValue();
            tb_task_FakAdr1.DataBindings.Add("Text", _bsHead_task, "FakKundeAdr1").ReadValue();
            tb_task_FakAdr2.DataBindings.Add("Text", _bsHead_task, "FakKundeAdr2").ReadValue();
            tb_task_FakPostNr.DataBindings.Add("Text", _bsHead_task, "FakKundePostNr").ReadValue();
            tb_task_FakBy.DataBindings.Add("Text", _bsHead_task, "FakKundeBy").ReadValue();
            // The country field is bound to _bsHead_task, like the rest of the invoice address.
            tb_task_FakLand.DataBindings.Add("Text", _bsHead_task, "FakKundeLand").ReadValue();
            tb_task_BilagsNr.DataBindings.Add("Text", _bsHead_task, "BilagsNr").ReadValue();
            // As on the project panel, the payment control carries two bindings on different
            // properties: Text for BetalBetTxt and Value for BetalBetNr.
            cb_task_Betaling.DataBindings.Add("Text", _bsHead_task, "BetalBetTxt").ReadValue();
            cb_task_Betaling.DataBindings.Add("Value", _bsHead_task, "BetalBetNr").ReadValue();
            cb_task_PrisKode.DataBindings.Add("Text", _bsHead_task, "DebPrisKode").ReadValue();

            tb_task_EAN.DataBindings.Add("Text", _bsHead_task, "EANNr").ReadValue();
            tb_task_Eankontakt.DataBindings.Add("Text", _bsHead_task, "EANKontakt").ReadValue();
            tb_task_PDFMail.DataBindings.Add("Text", _bsHead_task, "PDFEmail").ReadValue();
            tb_task_OrdreReference.DataBindings.Add("Text", _bsHead_proj, "OrdreReference").ReadValue();
            tb_task_KundeRef.DataBindings.Add("Text", _bsHead_proj, "KundeReference").ReadValue();
            tb_task_EanFinKonto.DataBindings.Add("Text", _bsHead_proj, "FinansKontoNo").ReadValue();


            cb_task_PDFFak.DataBindings.Add("Checked", _bsHead_proj, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cb_task_EFak.DataBindings.Add("Checked", _bsHead_proj, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
            cb_task_PrintFak.DataBindings.Add("Checked", _bsHead_proj, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();

            tab_task_description.DataBindings.Add("Text", _bsHead_task, "projBeskrivelse").ReadValue();
            tab_task_solution.DataBindings.Add("Text", _bsHead_task, "projLoesning").ReadValue();
            tab_task_Intern_txt.DataBindings.Add("Text", _bsHead_task, "projInternTxt").ReadValue();
            // Status, responsible, dates and type bind the control's Value, while the creator
            // binds Text. ReadValue shows the current task's values immediately.
            cb_task_status.DataBindings.Add("Value", _bsHead_task, "projStatus").ReadValue();
            tb_task_oprettet_af.DataBindings.Add("Text", _bsHead_task, "projCreatedBy").ReadValue();
            cb_task_oprettet_dato.DataBindings.Add("Value", _bsHead_task, "projCreatedDate").ReadValue();
            cb_task_responsible.DataBindings.Add("Value", _bsHead_task, "projAnsvarlig").ReadValue();
            cb_task_planlagt_start.DataBindings.Add("Value", _bsHead_task, "projPlanStartDate").ReadValue();
            cb_task_planlagt_slut.DataBindings.Add("Value", _bsHead_task, "projPlanSlutDate").ReadValue();
            cb_task_type.DataBindings.Add("Value", _bsHead_task, "projType").ReadValue();

            // The delivery address fields bind to the task header and are read at once. No
            // delivery date is bound on this panel.
            cb_task_LevNr.DataBindings.Add("Text", _bsHead_task, "LevKundeNr").ReadValue();
            tb_task_LevNavn.DataBindings.Add("Text", _bsHead_task, "LevKundeNavn").ReadValue();
            tb_task_LevAtt.DataBindings.Add("Text", _bsHead_task, "LevKundeAtt").ReadValue();
            tb_task_LevAdr1.DataBindings.Add("Text", _bsHead_task, "LevKundeAdr1").ReadValue();
            tb_task_LevAdr2.DataBindings.Add("Text", _bsHead_task, "LevKundeAdr2").ReadValue();
            tb_task_LevPostNr.DataBindings.Add("Text", _bsHead_task, "LevKundePostNr").ReadValue();
            tb_task_LevBy.DataBindings.Add("Text", _bsHead_task, "LevKundeBy").ReadValue();
            cb_task_Levering.DataBindings.Add("Text", _bsHead_task, "Levering").ReadValue();
            tb_task_Alfa1.DataBindings.Add("Text", _bsHead_task, "Alfa1").ReadValue();
   
            // The cash discount is the only amount editor on the task panel. Like the project
            // amounts, it is formatted only after its binding is in place.
            tb_task_Rabatblb.DataBindings.Add("Text", _bsHead_task, "KontantRabat").ReadValue(); FormatBoundUltraTextEditor(tb_task_Rabatblb);


            DbFunctionsAll.ClearBindingInControl(pLinjer);
        }
    }
}
