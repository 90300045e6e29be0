namespace Landaro.Functions
{
    partial class batch_serie_no_choose_form
    {
        private Infragistics.Win.ValueList v_batch_seriel_line_module_type;
        private Infragistics.Win.ValueList v_batch_seriel_line_type;
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_serie_no_choosed_line;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_no;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tb_serie_no;
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_batch_no_choose_from;
        public Infragistics.Win.UltraWinGrid.UltraGrid grid_serie_no_choose_from;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_batch_serie_no_all;
        private System.Collections.Generic.List<Landaro.Utilities.Enities.inven_class.inven_serie_no> list_serie_no_choose_from;
        private int pick_serie_no_from_list_index;
        private int pick_batch_no_from_list_index;
        private int _sales_tmp_hvd_id;
        private int _sales_tmp_line_id;
        private int _sales_tmp_no;
    }
}
