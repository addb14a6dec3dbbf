// Stand-in for mshtml.IHTMLDocument, the base interface of the tree's own mshtml.IHTMLDocument2
// (005 src/mshtml/IHTMLDocument2.cs). Nothing calls a member of it, so it declares none.
namespace mshtml
{
	public interface IHTMLDocument
	{
	}
}
