/*
 * Static helper offering ShowToast, which takes a title and a message.
 */
namespace OnDoc.Klassen
{
    public static class ToastMessage
    {
        public static void ShowToast(string title,string message)
        {
        }
    }
}
