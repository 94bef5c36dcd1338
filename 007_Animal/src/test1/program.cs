/*
 * Loads an assembly from a fixed path, looks up its base class by a case-insensitive name, then
 * instantiates every class derived from it and calls its NameIs and GetWeight methods through
 * reflection, printing one line per class.
 */
using System;
using System.Reflection;

namespace test1
{
    class Program
    {
        static void Main()
        {
            //读取Animal.dll
            Assembly myAss = Assembly.LoadFrom("C:\\Animal.dll");
            //找到DLL中的所有类型
            Type[] types = myAss.GetTypes();
            //当方法没有参数时，用于Invoke方法的辅助参数
            object[] arg = new object[] { };
            //通过名称获取基类（不区分大小写）
            Type super = myAss.GetType("Animal.animal", false, true);
            string s = "";
            if (super == null)
                Console.WriteLine("DLL中没有基类animal");
            else
            {
                //遍历所有类型，如果是类，并且继承于Animal类，则输出此类型的信息
                foreach (Type t in types)
                {
                    // IsSubclassOf excludes the base class itself, so only derived classes are
                    // instantiated.
                    if (t.IsClass && t.IsSubclassOf(super))
                    {
                        //用CreateInstance方法直接创建一个子类的实例
                        object obj = myAss.CreateInstance(t.FullName);
                        //获取子类的类型，此时type同t，可直接用t，也可用以下用法
                        Type type = myAss.GetType(t.FullName);
                        //子类的NameIs方法
                        MethodInfo m = type.GetMethod("NameIs");
                        //使用Invoke调用NameIs方法
                        s = (string)m.Invoke(obj, arg);
                        Console.Write(s + ", ");
                        //子类的GetWeight方法
                        m = type.GetMethod("GetWeight");
                        //使用Invoke方法，将返回值（一个double）直接转换到weight变量中
                        double weight = (double)m.Invoke(obj, arg);
                        // Each output line reads "name, weight".
                        Console.WriteLine(weight);
                    }
                }
            }
            // Keeps the console open until Enter is pressed.
            Console.ReadLine();
        }
    }
}
