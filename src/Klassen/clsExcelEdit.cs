/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
namespace OnDoc.Klassen
{
    class clsExcelEdit
    {
        public clsExcelEdit()
        {

        }
    }
}
