/*
 * Checks the letter classes of CStaticVars and the template class SearchAndReplaceMetaClass as
 * compiled into the program.
 */
using System.Linq;
using Xunit;

namespace SearchAndReplace.Tests
{
    public class PublicClassesTests
    {
        [Fact]
        public void VowelsAndConsonantsAreLowercaseLettersOnly()
        {
            Assert.True(CStaticVars.IsVowel('a'));
            // 'y' counts as a consonant, not a vowel. Uppercase letters and digits are neither.
            Assert.False(CStaticVars.IsVowel('y'));
            Assert.True(CStaticVars.IsConsonant('y'));
            Assert.True(CStaticVars.IsConsonant('b'));
            Assert.False(CStaticVars.IsConsonant('a'));
            Assert.False(CStaticVars.IsVowel('A'));
            Assert.False(CStaticVars.IsConsonant('B'));
            Assert.False(CStaticVars.IsVowel('1'));
            Assert.False(CStaticVars.IsConsonant('1'));
        }

        [Fact]
        public void MetaClassReturnsItsInputAndEnumeratesIt()
        {
            SearchAndReplaceMetaClass metaClass = new SearchAndReplaceMetaClass();

            // Before any call Values returns null.
            Assert.Null(metaClass.Values());
            Assert.Equal("ab", metaClass.SearchAndReplace("ab"));
            // After a call Values enumerates the characters of the last input, here 'a' then 'b'.
            Assert.Equal(new[] { 'a', 'b' }, metaClass.Values().Cast<char>().ToArray());
        }
    }
}
