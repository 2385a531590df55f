using Microsoft.VisualBasic.Devices;

namespace Journalism_Drive_Mapper.My
{
    //THE MY NAMESPACE THAT VISUAL BASIC GIVES A PROJECT, WITH WHAT THE FORM CALLS
    internal static class MyProject
    {
        internal static Computer Computer { get; } = new Computer();
    }
}
