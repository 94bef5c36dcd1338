/*
 * Reads commands from standard input, one per line, until an empty line or end of input, and runs
 * each one against a single configuration opened for the running executable. Every command works
 * on the shared config field, so section changes stay in memory until saveSection writes them out.
 * To list or edit a Urls section, one must already exist in the file or be added by createSection
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace ConfigTest
{
    class ConfigTest
    {
        static Configuration config;
        static UrlsSection us;
        static void saveSection()
        {
            string file = config.FilePath;
            // Resolves to App.config two directories above the working directory.
            string configPath = System.IO.Directory.GetCurrentDirectory()+"\\..\\..\\App.config";
            // Mono's SaveAs writes over an older file without truncating it, so a shorter config
            // would keep the old file's tail.
            System.IO.File.Delete(configPath);
            config.SaveAs(configPath,ConfigurationSaveMode.Full);
            System.IO.File.Delete(file);
            // Makes the executable's own config file an exact copy of the one just saved.
            System.IO.File.Copy(configPath,file,true);

        }
        static void showSection()
        {
            us = (UrlsSection)config.GetSection("Urls");
            foreach(UrlConfigElement ucf in us.Urls)
            {
                Console.WriteLine("Name: {0} Url: {1} Port: {2}",ucf.Name,ucf.Url,ucf.Port);
            }
            Console.WriteLine(us.Urls.Count);
        }

        static void createSection()
        {
            UrlsSection sec = new UrlsSection();
            config.Sections.Add("Urls",sec);
            // Adds a default-constructed element before the named one.
            sec.Urls.Add(new UrlConfigElement());
            sec.Urls.Add(new UrlConfigElement("School","http://www.school.example",1024));
        }

        static void removeElement(string key)
        {
            UrlsSection sec = (UrlsSection)config.GetSection("Urls");
            sec.Urls.Remove(key);
        }

        static void removeSection()
        {
            config.Sections.Remove("Urls");
        }
        static void Main()
        {
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string line;
            // ReadLine returns null at end of input, which also stops the loop.
            while (!string.IsNullOrEmpty(line = Console.ReadLine()))
            {
                string[] words = line.Split(' ');
                // Any other first word is ignored.
                switch (words[0])
                {
                    case "createSection": createSection(); break;
                    case "saveSection": saveSection(); break;
                    case "showSection": showSection(); break;
                    // The key is the second space-separated word, so this command needs one.
                    case "removeElement": removeElement(words[1]); break;
                    case "removeSection": removeSection(); break;
                }
            }
        }
    }
}
