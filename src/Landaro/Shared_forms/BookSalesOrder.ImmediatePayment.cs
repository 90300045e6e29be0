using System;
using Landaro.DAL;
using Landaro.Utilities;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Takes the payment of a booked invoice at once ("Straksbetaling"): a POS receipt for the
        /// invoice total on the employee's name, with one cash pay line marked as an immediate
        /// sale, so that the cash count keeps it apart from placed orders. False when nothing is
        /// due or the receipt could not be written.
        /// </summary>
        public static bool FinishImmediatePayment(EF.FAKHVD Invoice, EF.Medarbejder Employee)
        {
            decimal amount = Invoice?.Ialt ?? 0.00m;
            if (Employee == null || amount == 0.00m)
                return false;

            try
            {
                int bonNo = DBPosFunc.Bilag_Next_No("PosBon");
                string id = Guid.NewGuid().ToString();
                using (EF.LandaroPOSEntities db = new EF.LandaroPOSEntities(EF.EF_Tools.ChangeConnStr("LandaroPOSEntities")))
                {
                    db.PosKart.Add(new EF.PosKart
                    {
                        Id = id, Company = GlobalVar.ActiveId, BonDate = DateTime.Now, BonNo = bonNo,
                        AmountTotal = amount, AmountTotalBeforeDiscount = amount, AmountVat = Invoice.Moms, Amount = amount - (Invoice.Moms ?? 0.00m),
                        PengeModtaget = amount, PengeAfrundet = amount, ByttePenge = 0.00m,
                        UserName = Employee.PosUserName, UserPosId = Employee.PosUserId
                    });
                    db.PosPayLine.Add(new EF.PosPayLine
                    {
                        Id = id, LineNumber = 1, Company = GlobalVar.ActiveId, PayType = "kontant",
                        Amount = amount, AmountRounded = amount, Valuta = Invoice.Valuta, BonId = bonNo, ImmediateSale = true
                    });
                    db.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BookSalesOrder.cs FinishImmediatePayment (#pos)", ex, "");
                return false;
            }
        }
    }
}
