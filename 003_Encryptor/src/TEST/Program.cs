/*
 * Writes two lines to a text file, echoes them to the console, then appends a third, pausing for
 * Enter between stages; each stream closes before the next opens the same path.
 */
using System;
using System.IO;

namespace TEST
{
    public class FileClass
    {
        public static void Main()
        {
            StreamWriter sw;
            string path = @"c:\MyTextFile.txt";

            // CreateText truncates any existing file at this path.
            sw = File.CreateText(path);
            sw.WriteLine("测试");
            sw.WriteLine("成功");
            sw.Close();
            Console.WriteLine("文件创建成功！");
            Console.ReadLine();

            StreamReader sr = File.OpenText(path);
            String strLine = sr.ReadLine();
            // ReadLine returns null at end of file, which ends the loop.
            while (strLine != null)
            {
                Console.WriteLine(strLine);
                strLine = sr.ReadLine();
            }
            sr.Close();
            Console.ReadLine();

            // AppendText keeps the existing lines and writes after them.
            sw = File.AppendText(path);
            sw.WriteLine("Microsoft C# .NET可视化程序设计");
            sw.Close();
            Console.WriteLine("文件添加成功！");
            Console.ReadLine();

        }
    }
}
