/*
 * Holds one row's id, file name, three title parts, doctype and subtitle flag; NameStandard
 * groups, checks and renames these.
 */
namespace resource_catcher_2020.model
{
    public class ThreeName
    {
        public int rowIndex { get; set; }
        public int id { get; set; }
        public string filename { get; set; }
        public string title { get; set; }
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        public string doctype { get; set; }
        public int subtitle { get; set; }
    }
}
