/*
 * xUnit tests drive the Casino Wars game by scripting what a player types and checking what the
 * console prints. Play swaps the process-wide Console streams for a string reader and writer, runs
 * one action, and hands back the captured text. Count tallies how often a literal phrase appears
 * in that text. Some tests script a whole game through CasinoWarsApp.Main. Others set CasinoData
 * fields directly and call a single method.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CasinoWars;
using Xunit;

//Console is shared by the whole process, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CasinoWars.Tests
{
    public class CasinoWarsTests
    {
        //lines that every "Press Enter" prompt takes and every other prompt
        //turns away, enough to outlast any war
        private static readonly string Filler = string.Concat(Enumerable.Repeat("x\n", 40));

        //feeds the lines to the code as a player would type them and returns
        //what was printed, with amounts in the invariant currency sign
        private static string Play(string input, Action game)
        {
            // the invariant culture formats amounts with the generic currency sign, so expected
            // text such as "¤10.00" matches on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            StringWriter output = new StringWriter();
            // the whole script is given up front, so each ReadLine in the game takes the next line
            // in order.
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            game();
            return output.ToString();
        }//end Play

        private static int Count(string text, string part)
        {
            // Regex.Escape makes dots and other symbols in the phrase match literally, and the
            // result counts separate, non-overlapping matches.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }//end Count

        [Fact]
        public void Start_AsksAgainForEmptyNamesAndNonNumbers_ThenWelcomes()
        {
            // blank names and the entries "abc" and "-3" must be turned away before 0 is taken as
            // the bank. Filler carries the round through, and "n" declines more money.
            string output = Play("\n\n\nAnn\n\nLee\nabc\n-3\n0\n\n0\n" + Filler + "n\n\n",
                                 CasinoWarsApp.Main);

            Assert.Contains("Welcome to Casino Wars", output);
            Assert.Equal(1, Count(output, "You must enter your first name."));
            Assert.Equal(1, Count(output, "You must enter your last name."));
            Assert.Contains("You must enter a Numerical Value", output);
            Assert.Contains("Welcome Ann Lee you have ¤0.00 to play with!", output);
        }//end Start

        [Fact]
        public void PlaceYourBet_AsksAgainForNonNumbersNegativesAndBetsOverTheBank()
        {
            // with a bank of 10, "abc", "-5", "xyz" and "-1" each draw the numerical message,
            // which makes the count of 4. "20" draws the cash message instead, and "5" is
            // accepted.
            CasinoData data = new CasinoData { aomoney = 10 };

            string output = Play("abc\n-5\n20\nxyz\n-1\n5\n",
                                 () => Assert.Equal(5, data.PlaceYourBet()));

            Assert.Equal(5, data.aobet);
            Assert.Equal(4, Count(output, "You must enter a Numerical Value"));
            Assert.Contains("You do not have enough cash to place that bet", output);
            Assert.Contains("You have ¤10.00", output);
        }//end PlaceYourBet

        [Fact]
        public void GenerateCards_DealEveryValueFromTwoToAce()
        {
            CasinoData data = new CasinoData();
            HashSet<int> player = new HashSet<int>();
            HashSet<int> dealer = new HashSet<int>();

            // 500 draws per side make it very unlikely that a value is missed. The set comparison
            // also fails if any card falls outside 2 to 14.
            for (int i = 0; i < 500; i++)
            {
                player.Add(data.GeneratePlayerCard());
                dealer.Add(data.GenerateDealerCard());
            }
            // Enumerable.Range(2, 13) yields 2 through 14, so Ace counts as 14.
            Assert.Equal(Enumerable.Range(2, 13), player.OrderBy(card => card));
            Assert.Equal(Enumerable.Range(2, 13), dealer.OrderBy(card => card));
        }//end GenerateCards

        [Theory]
        [InlineData(10, "10")]
        [InlineData(11, "JACK")]
        [InlineData(12, "QUEEN")]
        [InlineData(13, "KING")]
        [InlineData(14, "ACE")]
        public void DisplayCards_NameFaceCards(int card, string shown)
        {
            CasinoData data = new CasinoData { pfname = "Ann", pcard = card, dcard = card };

            string output = Play("\n", () => { data.DisplayPlayerCard(); data.DisplayDealerCard(); });

            Assert.Contains("Ann you were dealt:", output);
            Assert.Contains("The Computer was Dealt:", output);
            // both displays print the name after three tabs on its own line, so one card value
            // shown twice gives exactly two matches.
            Assert.Equal(2, Count(output, "\t\t\t" + shown + Environment.NewLine));
        }//end DisplayCards

        [Fact]
        public void DetermineWinner_HigherCardWins()
        {
            CasinoData data = new CasinoData { pcard = 12, dcard = 5 };
            // DetermineWinner both returns the result and stores it in pwinner, and both are
            // checked.
            Assert.True(data.DetermineWinner(data.pcard, data.dcard));
            Assert.True(data.pwinner);

            data.pcard = 3;
            data.dcard = 9;
            Assert.False(data.DetermineWinner(data.pcard, data.dcard));
            Assert.False(data.pwinner);
        }//end DetermineWinner_HigherCardWins

        [Fact]
        public void DetermineWinner_TieGoesToWarUntilTheCardsDiffer()
        {
            CasinoData data = new CasinoData { pcard = 7, dcard = 7 };
            bool result = false;

            // empty input shows that a war reads nothing from the player.
            string output = Play("", () => result = data.DetermineWinner(data.pcard, data.dcard));

            // the banner appears once per call, even if the redrawn cards tie again.
            Assert.Equal(1, Count(output, "WE ARE GOING TO WAR"));
            Assert.Contains("Alas, all good wars must come to an end", output);
            // after the war pcard and dcard hold the redrawn cards, and the returned result agrees
            // with comparing them.
            Assert.NotEqual(data.pcard, data.dcard);
            Assert.Equal(data.pcard > data.dcard, result);
        }//end DetermineWinner_Tie

        [Fact]
        public void DisplayWinnerandAdjust_AddsTheBetOnAWinAndTakesItOnALoss()
        {
            CasinoData data = new CasinoData { aomoney = 100, aobet = 25, pwinner = true };
            // a win adds the bet, so 100 + 25 gives 125.
            string output = Play("", () => Assert.Equal(125, data.DisplayWinnerandAdjust()));
            Assert.Contains("has won!", output);

            data.pwinner = false;
            // a loss then takes the bet back, 125 - 25 gives 100, and aomoney is updated to match
            // the return value.
            output = Play("", () => Assert.Equal(100, data.DisplayWinnerandAdjust()));
            Assert.Contains("The Computer has won", output);
            Assert.Equal(100, data.aomoney);
        }//end DisplayWinnerandAdjust

        [Fact]
        public void OutOfMoney_TakesOnlyYOrN()
        {
            //y asks again for a non-number or a negative and the amount becomes the bank
            string output = Play("\nAnn\nLee\n0\n\n0\n" + Filler + "Y\ny\nabc\n-40\n40\nq\n\n",
                                 CasinoWarsApp.Main);
            Assert.Contains("You are out of Money", output);
            Assert.Contains("Please Enter y for yes or n for no", output);
            Assert.Contains("You must enter a Numerical Value", output);
            Assert.Contains("You now have ¤40.00", output);

            //n ends the game at once
            output = Play("\nAnn\nLee\n0\n\n0\n" + Filler + "n\n\n", CasinoWarsApp.Main);
            Assert.Contains("Thank you for playing Casino Wars", output);
            Assert.DoesNotContain("If you want to Keep playing", output);
        }//end OutOfMoney

        [Fact]
        public void KeepPlaying_EnterPlaysAgainAndQQuits()
        {
            // the blank line after the first round's Filler plays a second round, and "q" ends the
            // game after it.
            string output = Play("\nAnn\nLee\n10\n\n0\n" + Filler + "\n0\n" + Filler + "q\n\n",
                                 CasinoWarsApp.Main);

            Assert.Equal(2, Count(output, "Please enter your bet:"));
            // Filler lines reaching the keep-playing prompt are turned away, so the quit prompt
            // shows more than twice.
            Assert.True(Count(output, "If you want to Quit Enter the Letter q:") > 2);
            Assert.Contains("Thank you for playing Casino Wars", output);
        }//end KeepPlaying
    }//end class
}//end namespace
