/*
 * Creates objects by loading an assembly from a file and instantiating a class by its full name
 * through AppDomain.CreateInstanceFromAndUnwrap. Overloads without a path resolve the assembly
 * file name against the application directory via DirectoryUtil, while overloads with a path
 * concatenate the path and the assembly name. The generic forms cast the result to T and turn a
 * failed cast into a plain Exception naming the class.
 */
using System;

namespace MVVM.ViewModels
{
    public static class ObjectHelper
    {

        /// <summary>
        /// 创建对象实例
        /// </summary>
        /// <typeparam name="T">实例对象的接口类型</typeparam>
        /// <param name="assName">程序集名称</param>
        /// <param name="className">实例对象的类名, 要求是加入命名的全路径名, 如：Module.ClassName1</param>
        /// <returns></returns>
        public static T CreateNewObject<T>(string assName, string className)
        {
            string path = DirectoryUtil.GetCurrentDomainDirectory(assName);
            object obj = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(path, className);
            // A null result becomes an Exception naming both the class and the assembly.
            if (obj == null)
                throw new Exception(string.Format("创建对象：{0}失败，该对象所处的程序集名称为：{1}。", className, assName));
            try
            {
                // An object that does not implement T makes this cast throw InvalidCastException,
                // which the catch replaces with an Exception naming the class.
                return (T)obj;
            }
            catch
            {
                throw new Exception(string.Format("{0}没有实现指定的接口或对象类型", className));
            }
        }

        public static T CreateNewObject<T>(string assName, string className, string path)
        {
            // This is plain string concatenation, so path must end with a directory separator, for
            // example a folder ending in a backslash followed by the assembly file name.
            object obj = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(path + assName, className);
            if (obj == null)
                throw new Exception(string.Format("创建对象：{0}失败，该对象所处的程序集名称为：{1}。", className, assName));
            try
            {
                return (T)obj;
            }
            catch
            {
                throw new Exception(string.Format("{0}没有实现指定的接口或对象类型", className));
            }
        }

        public static object CreateNewObject(string assName, string className)
        {
            string path = DirectoryUtil.GetCurrentDomainDirectory(assName);
            // Unlike the generic overload, this one rejects an empty resolved path before loading.
            if (string.IsNullOrEmpty(path))
                throw new Exception("创建对象失败，没有指定路径。");
            object obj = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(path, className);
            if (obj == null)
                throw new Exception(string.Format("创建对象：{0}失败，该对象所处的程序集名称为：{1}。", className, assName));
            try
            {
                return obj;
            }
            catch
            {
                throw new Exception(string.Format("{0}没有实现指定的接口或对象类型", className));
            }
        }

        public static object CreateNewObject(string assName, string className, string path)
        {
            object obj = AppDomain.CurrentDomain.CreateInstanceFromAndUnwrap(path + assName, className);
            if (obj == null)
                throw new Exception(string.Format("创建对象：{0}失败，该对象所处的程序集名称为：{1}。", className, assName));
            try
            {
                return obj;
            }
            catch
            {
                throw new Exception(string.Format("{0}没有实现指定的接口或对象类型", className));
            }
        }
    }
}
