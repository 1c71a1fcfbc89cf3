/*
 * Returns the assembly containing this class, found through the runtime type of a throwaway
 * instance.
 */
using System.Reflection;

namespace CommonUtilities.SystemClasses {

    public class CommonAssembly {

        public static Assembly GetAssembly() {

            CommonAssembly assembly = new CommonAssembly();

            return Assembly.GetAssembly(assembly.GetType());
        }
    }
}
