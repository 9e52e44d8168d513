using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using VelraLia.TelvaLio;
using Xunit;

namespace VelraLia.Tests
{
    /// <summary>
    /// Every screen: each window merges the dictionary that InterfaceLanguage.SelectLanguageDictionary
    /// points at and looks its texts up by key. The dictionaries are read as XML (no WPF); the keys are found
    /// by scanning the source the way the code turns a key into a lookup, so keys added later are checked too.
    /// </summary>
    public class LanguageDictionaryTests
    {
        private const string XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PartFolders =
            { "001_VelraLiaTelvaLio", "002_VelraLiaAlvoRia", "003_VelraLiaTorreZo", "004_VelraLiaDalveTro" };

        private static readonly Regex Identifier = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$");

        private static readonly Lazy<Dictionary<string, SortedSet<string>>> UsedKeys =
            new Lazy<Dictionary<string, SortedSet<string>>>(ScanUsedKeys);

        [Theory]
        [InlineData("en-US")]
        [InlineData("nl-NL")]
        [InlineData("de-DE")]
        [InlineData("fr-FR")]
        [InlineData("it-IT")]
        [InlineData("pl-PL")]
        [InlineData("es-ES")]
        [InlineData("cn-CN")]
        public void DictionaryOfLanguageHoldsEveryKeyTheCodeLooksUp(string argLanguageName)
        {
            // The Uri is relative to the application root, where DalveTro compiles Resources/Languages.
            string relative = InterfaceLanguage.SelectLanguageDictionary(argLanguageName).OriginalString.Replace('\\', '/');
            while (relative.StartsWith("../"))
            {
                relative = relative.Substring(3);
            }
            string path = Path.Combine(RepoRoot(), "004_VelraLiaDalveTro", relative);
            Assert.True(File.Exists(path), "missing dictionary " + path);

            XmlDocument document = new XmlDocument();
            document.Load(path);
            Assert.Equal("ResourceDictionary", document.DocumentElement.LocalName);

            List<XmlElement> entries = document.DocumentElement.ChildNodes.OfType<XmlElement>().ToList();
            List<string> keys = entries.Select(e => e.GetAttribute("Key", XamlNamespace)).ToList();
            Assert.Empty(keys.Where(k => k.Length == 0));
            Assert.Empty(keys.GroupBy(k => k).Where(g => g.Count() > 1).Select(g => g.Key));
            Assert.Empty(entries.Where(e => e.LocalName == "String" && e.InnerText.Trim().Length == 0)
                                .Select(e => e.GetAttribute("Key", XamlNamespace)));

            foreach (KeyValuePair<string, SortedSet<string>> kind in UsedKeys.Value)
            {
                Assert.True(kind.Value.Count > 0, "the scan found no keys of kind " + kind.Key);
            }
            Assert.Equal(new string[0], UsedKeys.Value.Values.SelectMany(k => k).Distinct().Except(keys).OrderBy(k => k, StringComparer.Ordinal).ToArray());
        }

        /// <summary>Walks up from the test assembly's folder (not its shadow copy) to the folder that holds VelraLia.sln.</summary>
        private static string RepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "VelraLia.sln")))
            {
                dir = dir.Parent;
            }
            Assert.NotNull(dir);
            return dir.FullName;
        }

        /// <summary>
        /// The keys the code looks up, by the way it looks them up: literal FindResource / TryFindResource /
        /// SetResourceReference / ResourceKey / AddTabControlItem keys; Dynamic/StaticResource keys in XAML not
        /// defined in a XAML file of the program; the description keys of new ParameterData(...) and
        /// WTWParameterDefinition(...) and the const strings of the *ParameterSet_* classes (PREFIX + "suffix"
        /// resolved); the title/text keys handed to FENRATRADialog.Show* and to the constructors and methods that
        /// take argTitle/argMessage/argQuestion (only identifiers: other strings are shown as they are); keys handed
        /// to FindResource or to those calls as string constants.
        /// </summary>
        private static Dictionary<string, SortedSet<string>> ScanUsedKeys()
        {
            string root = RepoRoot();
            List<string> files = PartFolders
                .SelectMany(p => Directory.GetFiles(Path.Combine(root, p), "*.*", SearchOption.AllDirectories))
                .Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml"))
                .Where(f => !Regex.IsMatch(f.Replace('\\', '/'), "/(bin|obj)/|/Resources/Languages/"))
                .OrderBy(f => f, StringComparer.Ordinal)
                .ToList();
            Dictionary<string, string> cs = files.Where(f => f.EndsWith(".cs")).ToDictionary(f => f,
                f => string.Join("\n", File.ReadAllLines(f).Where(l => !l.TrimStart().StartsWith("//"))));
            Dictionary<string, string> xaml = files.Where(f => f.EndsWith(".xaml")).ToDictionary(f => f,
                f => Regex.Replace(File.ReadAllText(f), "<!--.*?-->", "", RegexOptions.Singleline));

            Dictionary<string, SortedSet<string>> found = new Dictionary<string, SortedSet<string>>();
            Action<string, IEnumerable<string>, string> add = (kind, texts, pattern) =>
            {
                if (!found.ContainsKey(kind))
                {
                    found[kind] = new SortedSet<string>(StringComparer.Ordinal);
                }
                foreach (string text in texts)
                {
                    foreach (Match m in Regex.Matches(text, pattern))
                    {
                        found[kind].Add(m.Groups[1].Value);
                    }
                }
            };

            add("lookup", cs.Values, @"FindResource\(\s*@?""([^""]*)""\s*\)");
            add("lookup", cs.Values, @"SetResourceReference\([^,;]*,\s*@?""([^""]*)""\s*\)");
            add("lookup", cs.Values, @"ResourceKey\s*=\s*@?""([^""]*)""");
            add("lookup", cs.Values, @"AddTabControlItem\(\s*@?""([^""]*)""");
            add("parameter data", cs.Values, @"new\s+ParameterData\(\s*(?:\w+\s*:\s*)?@?""([^""]*)""");

            HashSet<string> localKeys = new HashSet<string>(xaml.Values.SelectMany(
                t => Regex.Matches(t, @"x:Key=""([^""]*)""").Cast<Match>().Select(m => m.Groups[1].Value)));
            add("xaml", xaml.Values, @"\{(?:Dynamic|Static)Resource\s+(?:ResourceKey\s*=\s*)?([^\s},]+)\s*\}");
            found["xaml"].ExceptWith(localKeys);

            Dictionary<string, string> constants = new Dictionary<string, string>();
            foreach (Match m in cs.Values.SelectMany(t => Regex.Matches(t, @"const\s+string\s+(\w+)\s*=\s*@?""([^""]*)""\s*;").Cast<Match>()))
            {
                constants[m.Groups[1].Value] = m.Groups[2].Value;
            }
            ILookup<string, string> constantValues = cs.Values.SelectMany(t => Regex.Matches(t, @"const\s+string\s+(\w+)\s*=\s*@?""([^""]*)""\s*;").Cast<Match>())
                .ToLookup(m => m.Groups[1].Value, m => m.Groups[2].Value);
            found["lookup"].UnionWith(cs.Values.SelectMany(t => Regex.Matches(t, @"FindResource\(\s*(?:\w+\.)*(\w+)\s*\)").Cast<Match>())
                .SelectMany(m => constantValues[m.Groups[1].Value]));
            SortedSet<string> setKeys = new SortedSet<string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> file in cs.Where(f => Regex.IsMatch(Path.GetFileName(f.Key), @"ParameterSet_\d+\.cs$")))
            {
                foreach (Match m in Regex.Matches(file.Value, @"const\s+string\s+\w+\s*=\s*(?:(\w+)\s*\+\s*)?@?""([^""]*)""\s*;"))
                {
                    string prefix = "";
                    if (m.Groups[1].Success && !constants.TryGetValue(m.Groups[1].Value, out prefix))
                    {
                        throw new InvalidOperationException("no string constant " + m.Groups[1].Value + " (" + file.Key + ")");
                    }
                    setKeys.Add(prefix + m.Groups[2].Value);
                }
            }
            found["parameter set"] = setKeys;
            add("parameter set", cs.Values, @"new\s+WTWParameterDefinition\(\s*[^,()]+,\s*@?""([^""]*)""");

            List<string> dialogs = cs.Values.SelectMany(t => Regex.Matches(t, @"public\s+(?:static\s+)?(?:[\w.<>?]+\s+)?(\w+)\(\s*[Ss]tring\s+arg(?:Title|Message|Question)\b")
                .Cast<Match>().Select(m => m.Groups[1].Value)).Distinct().ToList();
            string call = @"(?:FENRATRADialog\.Show\w*|(?:new\s+(?:[\w.]+\.)?|\.)(?:" + string.Join("|", dialogs) + @"))"
                + @"\(\s*(?:@?""([^""]*)""|(\w+))(?:\s*,\s*(?:@?""([^""]*)""|(\w+)))?";
            found["dialog"] = new SortedSet<string>(cs.Values
                .SelectMany(t => Regex.Matches(t, call).Cast<Match>())
                .SelectMany(m => new[] { m.Groups[1], m.Groups[3] }.Where(g => g.Success).Select(g => g.Value)
                    .Concat(new[] { m.Groups[2], m.Groups[4] }.Where(g => g.Success).SelectMany(g => constantValues[g.Value])))
                .Where(k => Identifier.IsMatch(k)), StringComparer.Ordinal);

            return found;
        }

        [Fact]
        public void ChineseCultureOfMainWindowSelectsTheChineseDictionary()
        {
            // MainWindow sets the culture zh-CN for Chinese, from the menu and from the stored StartupLanguage.
            Assert.Equal("..\\Resources\\Languages\\StringResources.cn-CN.xaml",
                InterfaceLanguage.SelectLanguageDictionary("zh-CN").OriginalString);
        }
    }
}
