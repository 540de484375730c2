// Stand-in for System.Web.UI.HtmlControls.HtmlInputGenericControl, which Mono's System.Web lacks
// (and Mono's page parser can't map <input type="number" runat="server"> to it). A page declares it
// with a Register directive; it renders an <input> whose Value the page sets and the browser posts.
namespace System.Web.UI.HtmlControls
{
    public class HtmlInputGenericControl : HtmlInputText
    {
        public HtmlInputGenericControl() : base("number")
        {
        }
    }
}
