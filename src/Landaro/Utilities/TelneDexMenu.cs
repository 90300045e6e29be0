/*
 * Nests a Tag class that describes one menu item with names, group keys, group numbers and LKey,
 * as plain properties that start as null or 0.
 */
namespace Landaro.Utilities {
    public class TelneDexMenu {
        public TelneDexMenu() {

        }
        public class Tag {
            public string ItemNameInCode { get; set; }
            public string ItemName { get; set; }
            public string MainMenuGroupKey { get; set; }
            public string MainMenuGroupName { get; set; }
            public int MainMenuGroup { get; set; }
            public int SubMenuGroup { get; set; }
            public string LKey { get; set; }
        }


    }
}
