// Stand-in for TX Text Control .NET (namespace TXTextControl), which no registry here serves.
// Nyomtatvany08.MLapok.cs only names the namespace (using TXTextControl;) and uses none of its members,
// so this file only makes the namespace exist.
namespace TXTextControl
{
}
