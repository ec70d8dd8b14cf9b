using System.Windows;

namespace TalroFen
{
    public partial class App : Application
    {
    }
}
