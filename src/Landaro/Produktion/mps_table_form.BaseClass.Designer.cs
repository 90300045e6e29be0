namespace Landaro.Produktion
{
	partial class mps_table_form : System.Windows.Forms.Form { }
}
