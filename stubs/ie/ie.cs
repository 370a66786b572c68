// Stand-in for the Internet Explorer type libraries (MSHTML and SHDocVw), which no package
// registry here serves. It declares only the four interfaces that the library's signatures name,
// with their real IIDs and no members, since no line of the library calls a member of them.
namespace mshtml
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement
    {
    }

    [ComImport]
    [Guid("332C4427-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLWindow2
    {
    }

    [ComImport]
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2
    {
    }
}

namespace SHDocVw
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    public interface IWebBrowser2
    {
    }
}
