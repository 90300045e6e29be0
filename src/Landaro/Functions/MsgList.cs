/*
 * Holds one message record as settable properties. Each property starts at zero, an empty string
 * or false, so a new instance never has null strings.
 */
using System;

namespace Landaro.Functions
{
    public class MsgList
    {
        public int Id { get; set; } = 0;
        public string Type { get; set; } = "";
        public string NameLabel { get; set; } = "";
        public string Name { get; set; } = "";
        public string ShortText { get; set; } = "";
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";
        public bool BreakSwitch { get; set; } = false;
        public string DetailText { get; set; } = "";
        public int Annex_no { get; set; } = 0;
        public int LineNo { get; set; } = 0;
        public MsgList()
        {
        }
    }

    
}
