/*
 * Carries a success flag, a message and an insertId number.
 */
namespace resource_catcher_2020.model
{
    public class WebNoDataResult
    {
        public bool success { get; set; }
        public string message { get; set; }
        public int insertId { get; set; }
    }
}
