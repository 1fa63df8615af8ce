/*
 * Pins down the observable behaviour of the shared helpers: MD5 hex output, GetSubString
 * truncation, DES determinism, refusal of empty or wrong registration codes, and how the order
 * number is derived.
 */
using System;
using System.IO;
using Xunit;
using ZalbeRio.Common;

namespace ZalbeRio.Tests
{
    public class CommonTests
    {
        [Fact]
        public void MD5GivesKnownDigest()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.MD5("abc"));
        }

        [Fact]
        public void GetSubStringCutsAndKeepsShortStrings()
        {
            // A string that gets cut has the tail appended; one within the length comes back
            // unchanged, without the tail.
            Assert.Equal("abc...", Utils.GetSubString("abcdef", 3, "..."));
            Assert.Equal("ab", Utils.GetSubString("ab", 5, "..."));
            Assert.Equal("ab中", Utils.GetSubString("ab中", 10, "..."));
        }

        [Fact]
        public void GetSubStringOfJapaneseOrKoreanTakesSubstring()
        {
            // Kana text is cut to 2 characters with no tail. The four-argument call with 10 and 2
            // on the five-character Korean string gives an empty string.
            Assert.Equal("こん", Utils.GetSubString("こんにちは", 2, "..."));
            Assert.Equal("", Utils.GetSubString("안녕하세요", 10, 2, "..."));
        }

        [Fact]
        public void DesEncodeDependsOnTextAndKeyOnly()
        {
            Assert.Equal(DES.Encode("text", "ENCRYPT_KEY"), DES.Encode("text", "ENCRYPT_KEY"));
            Assert.NotEqual(DES.Encode("text", "ENCRYPT_KEY"), DES.Encode("text", "OTHERKEY"));
        }

        [Fact]
        public void RegistrationRefusesEmptyAndWrongCodes()
        {
            string dataFile = AppDomain.CurrentDomain.BaseDirectory + "data.dat";
            // The data file must be absent both before and after, so failed checks must not create
            // it.
            Assert.False(File.Exists(dataFile));
            Assert.False(CodeManager.CheckRegeditCode(""));
            Assert.False(CodeManager.CheckOrderCode(""));
            Assert.False(CodeManager.CheckIsRegedit());
            Assert.False(CodeManager.IsNewMatch(CodeManager.GetNewRegeditOrderCode(), "WRONG"));
            Assert.False(File.Exists(dataFile));
        }

        [Fact]
        public void GetUserInfoReadsThisMachine()
        {
            string cpu = GetUserInfo.GetCpuNo();
            Assert.NotEqual("DEFAULT", cpu);
            Assert.NotEqual("DEFAULT", GetUserInfo.GetMacCarNo());
            // The order number must equal the uppercase MD5 of the CPU id, uppercased and with its
            // dashes removed.
            Assert.Equal(Utils.MD5(cpu.ToUpper().Replace("-", "")).ToUpper(), new GetUserInfo().OrderNo());
        }
    }
}
