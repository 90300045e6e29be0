using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Shared_forms {
 /// <summary>
 /// Workorder 2021
 /// </summary>
 public partial class Work_order_2021:System.Windows.Forms.Form {
  void GridLines_InitializeLayout(object sender,Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
   GridLinesInitializeLayout();
  }
  void GridLines_InitializeRow(object sender,Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
   last_line_col=Find_last_line_column(last_line_col);
   int LinieType_id=0;
   int.TryParse(Convert.ToString(e.Row.Cells["LinieType"].Value),out LinieType_id);
   Landaro.Utilities.SalesLineTypes LinieType=0;
   LinieType=(Landaro.Utilities.SalesLineTypes)LinieType_id;
   _isAllLinesOk=true;
   SetLineBatchSerieNo(e.Row);
   if(Landaro.Utilities.tools.IsMultiLine(Convert.ToString(e.Row.Cells["Betegnelse"].Value)))
    e.Row.Cells["NotatText"].Value="N";
   else
    e.Row.Cells["NotatText"].Value="n";
   bool is_sendt_to_invoice=false;
   bool.TryParse(Convert.ToString(e.Row.Cells["is_sendt_to_invoice"].Value),out is_sendt_to_invoice);
   if(is_sendt_to_invoice) {
    e.Row.Hidden=_show_noshow_invoiced_lines;
    e.Row.Activation=Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
    e.Row.Appearance.StyleResourceName="GridStatus 1";
    return;
   }
   SetLineCellColors(e.Row,LinieType);
  }
  void SetLineBatchSerieNo(Infragistics.Win.UltraWinGrid.UltraGridRow _row) {
   if(Landaro.Utilities.LicenseUtils.BatchSerie) {
    bool yes_batch_no=false;
    String batch_no="";
    Int16 BatchNrInt=0;
    if(_row.Cells.Exists("BatchNoText")) {
     yes_batch_no=true;
     _row.Cells["BatchNoText"].Value="";
    }
    if(_row.Cells["BatchNr"].Value!=null)
     Int16.TryParse(_row.Cells["BatchNr"].Value.ToString(),out BatchNrInt);
    if(BatchNrInt==2||BatchNrInt==3) {
     if(_row.Cells["batch_number"].Value!=null) {
      batch_no=_row.Cells["batch_number"].Value.ToString();
     }
     if(yes_batch_no) {
      if(batch_no=="") {
       _row.Cells["BatchNoText"].Value="#";
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Red;
      } else {
       _row.Cells["BatchNoText"].Value=batch_no;
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
      }
     }
    }
    else if(BatchNrInt==6||BatchNrInt==7) {
     if(_row.Cells["batch_number"].Value!=null) {
      batch_no=_row.Cells["batch_number"].Value.ToString();
     }
     if(yes_batch_no) {
      if(batch_no=="") {
       _row.Cells["BatchNoText"].Value="#";
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Red;
      } else {
       _row.Cells["BatchNoText"].Value=batch_no;
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
      }
     }
    } else {
     if(_row.Cells["batch_number"].Value!=null) {
      batch_no=_row.Cells["batch_number"].Value.ToString();
     }
     if(yes_batch_no) {
      if(batch_no!="") {
       _row.Cells["BatchNoText"].Value=batch_no;
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
      } else {
       _row.Cells["BatchNoText"].Value="-";
       _row.Cells["BatchNoText"].Appearance.ForeColorDisabled=System.Drawing.Color.Black;
      }
     }
    }
    //serienummeret 
    bool yes_serie_no=false;
    String serieNr="";
    Int16 sniBasKodeInt=0;
    if(_row.Cells.Exists("SerieNrText")) {
     yes_serie_no=true;
     _row.Cells["SerieNrText"].Value="";
    }
    if(_row.Cells["SnBnKode"].Value!=null)
     Int16.TryParse(_row.Cells["SnBnKode"].Value.ToString(),out sniBasKodeInt);
    if(sniBasKodeInt==2||sniBasKodeInt==3) {
     if(_row.Cells["serial_number"].Value!=null) {
      serieNr=_row.Cells["serial_number"].Value.ToString();
     }
     if(yes_serie_no) {
      if(serieNr=="") {
       _row.Cells["SerieNrText"].Value="#";
       _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Red;
      } else {
       _row.Cells["SerieNrText"].Value=serieNr;
       _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
      }
     }
    }
    else if(sniBasKodeInt==6||sniBasKodeInt==7) {
     if(_row.Cells["serial_number"].Value!=null) {
      serieNr=_row.Cells["serial_number"].Value.ToString();
     }
     if(yes_serie_no) {
      if(serieNr=="") {
       _row.Cells["SerieNrText"].Value="#";
       _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Red;
       return;
      }
      _row.Cells["SerieNrText"].Value=serieNr;
      _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
      return;
     }
    } else {
     if(_row.Cells["serial_number"].Value!=null) {
      serieNr=_row.Cells["serial_number"].Value.ToString();
     }
     if(yes_serie_no) {
      if(serieNr!="") {
       _row.Cells["SerieNrText"].Value=serieNr;
       _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Blue;
       return;
      } else {
       _row.Cells["SerieNrText"].Value="-";
       _row.Cells["SerieNrText"].Appearance.ForeColorDisabled=System.Drawing.Color.Black;
      }
     }
    }
   }
  }
  void MoveBatchSerieNoLocation(int _fak_hvd_id) {
   if(CurrentWo_TmpHeader!=null) {
    var workorder_lines=CurrentWo_TmpLines.Where(a=>!string.IsNullOrEmpty(a.serial_number)||!string.IsNullOrEmpty(a.batch_number)).ToList();
    List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> sales_faklin=new List<Landaro.Utilities.Enities.sales_line_class.sales_line_data>();
    using(Landaro.DAL.db_conn cn=new Landaro.DAL.db_conn(this.Name)) {
     sales_faklin=Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id,cn.da));
    }
    try  {
     foreach(var workorder_line in workorder_lines) {
      var vk=new {
       wo_debitor_no=CurrentWo_TmpHeader.BilagsNr.ToString()+"|"+workorder_line.Id.ToString(),
       wo_item_no=workorder_line.VareNr,
       wo_sales_id=workorder_line.wo_head_id,
       wo_line_module_list=new List<Int16>() { 5,6 }
      };
      using(var ent=new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities","MoveBatchSerieNoLocation"))) {
       var Qa=from w in ent.inven_serie_no
              where
              w.Company==Landaro.Utilities.GlobalVar.ActiveId&&
              w.item_no==vk.wo_item_no&&
              w.debitor_no==vk.wo_debitor_no&&
              w.sales_id==vk.wo_sales_id&&
              w.line_module!=null&&
              vk.wo_line_module_list.Contains((short)w.line_module)
              select w;

       foreach(var row in Qa.ToList()) {
        if(row!=null) {
         var faklin_data=sales_faklin.Where(s=>s.serial_number==workorder_line.serial_number&&s.batch_number==workorder_line.batch_number&&s.VareNr==workorder_line.VareNr&&s.Antal==workorder_line.Antal).FirstOrDefault();
         if(faklin_data!=null) {
          short modu_lin=0;
          if(row.line_module==6)
           modu_lin=4;
          else
           modu_lin=0;

          string debitor_no=faklin_data.BilagsNr.ToString()+"|"+faklin_data.id.ToString();
          int sale_id=_fak_hvd_id;
          row.line_module=modu_lin;
          row.debitor_no=debitor_no;
          row.sales_id=sale_id;
          ent.SaveChanges();
         }
        }
       }
      }
     }
    } catch(Exception ex) {
     Landaro.Utilities.Log_files.Error_log_email("TryCatch",DateTime.Now.ToString().Replace("/","_").Replace(" ","_").Replace(":",""),"Work_order_2021.cs MoveBatchSerieNoLocation",ex,"");
    }
    using(Landaro.DAL.db_conn cn=new Landaro.DAL.db_conn(this.Name)) {
     Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(cn.da,cn.cn);
    }
   }

  }
  void MoveBatchSerieNoLocation_org(int _fak_hvd_id) {
   if(CurrentWo_TmpHeader!=null) {
    var workorder_lines=CurrentWo_TmpLines.Where(a=>!string.IsNullOrEmpty(a.serial_number)||!string.IsNullOrEmpty(a.batch_number)).ToList();
    using(Landaro.DAL.db_conn cn=new Landaro.DAL.db_conn(this.Name)) {
     List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> sales_faklin=Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fak_hvd_id,cn.da));
     try  {
      foreach(var workorder_line in workorder_lines) {
       string debitor_no=CurrentWo_TmpHeader.BilagsNr.ToString()+"|"+workorder_line.Id.ToString();
       string item_no=workorder_line.VareNr;
       int sale_id=workorder_line.wo_head_id;
       List<int> lines=new List<int>() { 5,6 };
       List<Landaro.Utilities.Enities.inven_class.inven_serie_no> inven_serie_no_Enities_list=Landaro.Utilities.list_converter.make_inven_serie_no_list_from_table(Landaro.DAL.db_batch_serie_func.get_inven_serie_no_to_line(item_no,debitor_no,sale_id,lines,cn.da));
       Landaro.Utilities.SqlTracking.StartTrackingOpen();
       foreach(var row in inven_serie_no_Enities_list) {
        if(row!=null) {
         var faklin_data=sales_faklin.Where(s=>s.serial_number==workorder_line.serial_number&&s.batch_number==workorder_line.batch_number&&s.LinieNr==workorder_line.LinieNr&&s.Antal==workorder_line.Antal).FirstOrDefault();
         short modu_lin=0;
         if(row.line_module==6)
          modu_lin=4;
         else
          modu_lin=0;

         string debitor_no_new=faklin_data.BilagsNr.ToString()+"|"+faklin_data.id.ToString();
         int sale_id_new=_fak_hvd_id;
         row.line_module=modu_lin;
         row.debitor_no=debitor_no_new;
         row.sales_id=sale_id_new;
         Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(row);
        }
       }
       Landaro.Utilities.SqlTracking.CommitTransAction();
      }
     } catch {
      Landaro.Utilities.SqlTracking.RollBackTracking();
     }
     Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(cn.da,cn.cn);
    }
   }

  }
  void GridLines_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e) {
   if(GridLines.ActiveCell!=null) {
    if(e.Cell.Column.Key=="VareNr"&&e.Cell.Text!="") {
     _change_vareNr=e.Cell.Value!=null? e.Cell.Value.ToString():"";
     _change_vare=false;
    }
   }
  }
 }
}
