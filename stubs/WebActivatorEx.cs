// Stand-in for WebActivatorEx (not served): runs the methods named by its two assembly
// attributes when the application starts and when its domain unloads.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) { Type = type; MethodName = methodName; }
        public Type Type { get; private set; }
        public string MethodName { get; private set; }
        public void Invoke() { Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null); }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            Assembly assembly = typeof(ActivationManager).Assembly;
            // Only this assembly's attributes are read, whereas the library scans the assemblies
            // in the application's bin folder.
            foreach (PreApplicationStartMethodAttribute a in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
            {
                if (a is ApplicationShutdownMethodAttribute)
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => a.Invoke();
                else
                    a.Invoke();
            }
        }
    }
}
