using System;

namespace LicensLib
{
    public class Modules
    {
        public int id { get; set; }

        public Guid Guid { get; set; } //hvis det eksisterer i ModulWeb bruger denne guid

        public int ProductId { get; set; }

        public int Moduleset { get; set; }

        public int? ModuleId { get; set; } //Bruges hvis et modul er en arvet 'eksponeret' funktion

        public string Name { get; set; }

        public decimal Price { get; set; }

        public bool Enabled { get; set; }

        public bool Checked { get; set; }

        public int Type { get; set; }

        public string Description { get; set; }

        public int PaymentPeriod { get; set; }

        public bool IsActive { get; set; }
    }

    public class Products
    {
        public int id { get; set; }

        public Guid Guid { get; set; } //hvis det eksisterer i ModulWeb bruger denne guid

        public string ProductName { get; set; }

        public int? Group { get; set; } // fx. 0 = ingen bøjle, flere ting på samme tob 1 = ADM, 2 = Telefoniløsning Øst, 3 = Telefoniløsning Vest, 4 = Integrationer

        public bool ShowOnWeb { get; set; }

        public decimal? Price { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
