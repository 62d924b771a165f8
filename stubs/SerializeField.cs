// Stand-in for Unity's SerializeField: a private field that the scene sets (Engine.Set).
namespace UnityEngine;

public class SerializeField : System.Attribute
{
}
