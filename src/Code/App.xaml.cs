using System.Windows;

namespace XamOutLookBarTest
{
    public partial class App : Application
    {
    }
}
