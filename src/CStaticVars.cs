/*
 * Supplies the fixed string tags used to label words by part of speech, verb form, pronoun kind,
 * gender and punctuation, plus the letter and digit sets and the vowel and consonant tests built
 * on them. Nested structs group the verb, pronoun and punctuation tags, so the same short name,
 * such as Default or Auxiliary, can carry a different value in each group.
 */
using System;

namespace SearchAndReplace
{
    public class CStaticVars
    {
        // Various types of single and small word-units for
        // part of speech info

        public static string Adjective { get { return "ADJ"; } }
        public static string Auxiliary { get { return "AUX"; } }
        public static string Article { get { return "ART"; } }
        public static string DefiniteArticle { get { return "DEFINITE"; } }
        public static string IndefiniteArticle { get { return "INDEFINITE"; } }
        public static string Adverb { get { return "ADV"; } }
        public static string Noun { get { return "NOUN"; } }
        public static string CountNoun { get { return "COUNT"; } }
        public static string MassNoun { get { return "MASS NOUN"; } }
        public static string Name { get { return "NAME"; } }
        public static string WDHDeterminer { get { return "WDHDET";} }
        public static string Conjunction { get { return "CONJ"; } }
        public static string Interjection { get { return "INTERJECTION"; } }


        public static string Preposition { get { return "PREP"; } }

        /// <summary>
        /// Holds lowercase consonants only, with y counted here and not in Vowels, so uppercase
        /// letters fall in neither set.
        /// </summary>
        public static string Consonants  { get { return @"bcdfghjklmnpqrstvwxyz"; }   }
         

        public static string Lexem { get { return "lexem"; } }


        public static string Unknown
        {
            get
            {
                return "UNKNOWN";
            }
        }

        public struct Verb
        {
            public static string Default { get { return "VERB"; } }
            public static string Gerund { get { return "GERUND"; } }
            public static string FirstPerson { get { return "1ST PERSON"; } }
            public static string ThirdPerson { get { return "3RD PERSON"; } }
            public static string You { get { return "YOU"; } }
            /// <summary>
            /// Verb.Auxiliary returns AUXILIARY, which differs from the outer Auxiliary tag AUX, so
            /// the two do not compare equal.
            /// </summary>
            public static string Auxiliary { get { return "AUXILIARY"; } }
            public static string Transitive { get { return "TRANSITIVE"; } }
            public static string Intransitive { get { return "INTRANSITIVE"; } }
            public static string Infinitive { get { return "INFINITIVE"; } }
            public static string SimplePast { get { return "SIMPLE PAST"; } }
            public static string PastParticiple { get { return "PAST PARTICIPLE"; } }

        }

        public static string Female { get { return "F"; } }

        public static string Male { get { return "M"; } }

        public static string Neutral { get { return "NEUTRAL"; } }
         

        /// <summary>
        /// Finds the letter by its position in Consonants: for 'c' IndexOf gives 1, so the result
        /// is true, while 'a' or 'C' give -1, so it is false.
        /// </summary>
        public static bool IsConsonant(char chLetter)
        {
            return CStaticVars.Consonants.IndexOf(chLetter.ToString()) != -1;
        }

        public static string Vowels { get { return @"aeiou"; } }

        /// <summary>
        /// Does the same lookup against Vowels using the char overload: 'e' is at index 1 and gives
        /// true, while 'y' or 'E' give false.
        /// </summary>
        public static bool IsVowel(char chLetter)
        {
            return CStaticVars.Vowels.IndexOf(chLetter) != -1;
        }

        public static string Comment { get { return "comment"; } }
        public static string Forms { get { return "forms"; } }
        public static string Values { get { return "values"; } }
        public static string Type { get { return "type"; } }
        public static string Digits { get { return @"0123456789"; } }
         


        public struct Interpunction
        {
            /// <summary>
            /// Default is a read-only property, but the tags below are public static fields that
            /// any code can reassign, and every later reader sees the new value.
            /// </summary>
            public static string Default { get { return "INTERPUNCTION"; } }

            public static string ExclamationMark = "ExclamationMark";
            public static string QuestionMark = "QUESTIONMARK";
            public static string FullStop = "FULLSTOP";
            public static string Dash = "DASH";
            public static string Comma = "COMMA";
            public static string Colon = "COLON";  
            public static string Semicolon = "SEMICOLON"; 
        }


        public struct DefaultStruct
        {
            /// <summary>
            /// This is an instance property that returns null, so a DefaultStruct value reports no
            /// tag at all rather than an empty string.
            /// </summary>
            public string Default { get { return null; } }
        }


        public struct Pronoun
        {
            /// <summary>
            /// Pronoun.Default is the general tag, and Personal, Reflexive and Possessive name its
            /// subkinds.
            /// </summary>
            public static string Default { get { return "PRONOUN"; } }
            public static string Personal { get { return "PERSONAL"; } }
            public static string Reflexive { get { return "REFLEXIVE"; } }
            public static string Possessive { get { return "POSSESSIVE"; } }



        }
    }
}
