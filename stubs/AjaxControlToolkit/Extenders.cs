// Stand-in for AjaxControlToolkit (no registry serves it): the two extenders that Vehicle_Details.aspx declares,
// as plain server controls that keep their settings and render nothing.
namespace AjaxControlToolkit
{
    /// <summary>
    /// Unlike the toolkit's, shows no popup.
    /// </summary>
    public class PopupControlExtender : System.Web.UI.Control
    {
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string Position { get; set; }
    }

    public class ModalPopupExtender : System.Web.UI.Control
    {
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
    }
}
