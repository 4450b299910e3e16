// Namespaces that files of the program import although nothing of them is used there.
namespace ExcelNet { }
namespace WinSign.Objects { }
namespace OnDoc.Tools { }
namespace OnDoc.UIControls.Dialogs { }
namespace OnDoc.UIControls.Wizards { }
namespace OnDoc.Klassen.Grid.GridCellControls { }
