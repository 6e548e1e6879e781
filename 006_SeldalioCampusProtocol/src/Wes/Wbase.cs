using System;
using Seldalio.Common.Tool;
using System.Reflection;
namespace Seldalio.Campus.Protocol.Wes
{
    public class wbase
    {
        public string url = "";
        public string name = "";
        /// <summary>
        /// name is taken from the runtime type, so each subclass picks its own DLL.
        /// </summary>
        public wbase()
        {
            name = Str.GetClassName(this.GetType().ToString());
            
        }

        /// <summary>
        /// Loads name.dll relative to the current directory. On every call it creates a new
        /// Seldalio.&lt;name&gt; instance and invokes the public method.
        /// </summary>
        public object RunMethod(string MethodName, object[] i_args)
        {
               Assembly assembly = System.Reflection.Assembly.LoadFrom(name + ".dll");
               Type type = assembly.GetType("Seldalio." + name);
               object Obj = Activator.CreateInstance(type);
               MethodInfo S = type.GetMethod(MethodName);
               object status = S.Invoke(Obj, i_args);
           return status;
        }
    }
}
