// Stand-in for Unity's Header: a heading in the editor.
namespace UnityEngine;

public class Header : System.Attribute
{
    public Header(string header) { }
}
