using System;
using System.Linq;

namespace CasinoWars
{
    /// <summary>
    /// Holds one player's game state: name, bank, current bet and the last cards drawn, where cards
    /// run 2 to 14 with 11 to 14 standing for jack, queen, king and ace.
    /// </summary>
    class CasinoData
    {
        private string playerFirstName;
        private string playerLastName;

        private string playAgain;

        private double amountOfMoney;
        private double amountOfBet;

        private int playerCard;
        private int dealerCard;

        private int randnumb;

        private bool playerWinner;

        /// <summary>
        /// Leaves the strings null and the numbers zero; Main fills in names and money before any
        /// round is played.
        /// </summary>
        public CasinoData()
        { }
        /// <summary>
        /// Sets every field at once, in the same order as the properties below.
        /// </summary>
        public CasinoData(string pfname, string plname, string pagain,
                          double aomoney, double aobet, int pcard,
                          int dcard, int rnum, bool pwinner)
        {
            playerFirstName = pfname;
            playerLastName = plname;
            playAgain = pagain;
            amountOfMoney = aomoney;
            amountOfBet = aobet;
            playerCard = pcard;
            dealerCard = dcard;
            randnumb = rnum;
            playerWinner = pwinner;
        }
        public string pfname
        { 
            get { return playerFirstName; }
            set { playerFirstName = value; }
        }
        public string plname
        { 
            get { return playerLastName; }
            set { playerLastName = value; }
        }
        public string pagain
        { 
            get { return playAgain; }
            set { playAgain = value; }
        }
        public double aomoney
        { 
            get { return amountOfMoney; }
            set { amountOfMoney = value; }
        }
        public double aobet
        { 
            get { return amountOfBet; }
            set { amountOfBet = value; }
        }
        public int pcard
        { 
            get { return playerCard; }
            set { playerCard = value; }
        }
        public int dcard
        { 
            get { return dealerCard; }
            set { dealerCard = value; }
        }
        public int rnum
        { 
            get { return randnumb; }
            set { randnumb = value; }
        }
        public bool pwinner
        { 
            get { return playerWinner; }
            set { playerWinner = value; }
        }

        /// <summary>
        /// Reads a bet, stores it in aobet and returns it; the bet is never more than aomoney
        /// and never negative, though zero is not turned away.
        /// </summary>
        public double PlaceYourBet()
        {
            //declaring variables to use
            string inputString;

            bool exit = false;

            double inputNum;

            bool tryCheck;
            
            //building loop for user to enter a bet
            do
            {
                
                Console.Clear();
                
                Console.WriteLine();
                Console.Write("\tPlease enter your bet: ");
                inputString = Console.ReadLine();
                
                //checking that the users input is a Numerical Value
                tryCheck = double.TryParse(inputString, out inputNum);
                
                // Keeps asking until double.TryParse accepts the text and the number is not
                // negative, so an empty line, letters or a negative bet never reach aobet.
                while (!tryCheck || inputNum < 0)
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou must enter a Numerical Value");
                    Console.WriteLine();
                    Console.Write("\tPlease enter your bet: ");
                    inputString = Console.ReadLine();
                    tryCheck = double.TryParse(inputString, out inputNum);
                }
                
                // A failed parse never gets here, so inputString is never empty at this point and
                // the outer loop runs only once.
                aobet = inputNum;
                
            } while (inputString == "" && aobet > 0);

            // Second pass checks the bet against the bank; each new entry is checked again, so
            // exit is set only when aobet <= aomoney.
            do
            {
                //checking if the users bet if greater than what they have to
                //bet with if it is telling the user that they don't have
                //enough and then repeating
                if (aobet > aomoney)
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou do not have enough cash to place that bet");
                    Console.WriteLine("\tYou have {0:C}", aomoney);
                    Console.WriteLine();

                    Console.Write("\tPlease enter your bet: ");
                    inputString = Console.ReadLine();
                
                    tryCheck = double.TryParse(inputString, out inputNum);
                
                    while (!tryCheck || inputNum < 0)
                    {
                        Console.WriteLine();
                        Console.WriteLine("\tYou must enter a Numerical Value");
                        Console.WriteLine();
                        Console.Write("\tPlease enter your bet: ");
                        inputString = Console.ReadLine();
                        tryCheck = double.TryParse(inputString, out inputNum);
                    }
                    aobet = inputNum;
                }
                else
                {
                    exit = true;
                }
                
            } while (!exit);//end of do-while
            return aobet;//returning the bet to a local variable for calculating
                         //at the end
        }//end place your bet

        //This code generates a random number for the Plaer and Then
        //assigns the number to Plaers Card, A value of 2-10 critical boundries
        //identify face cards.
        public int GeneratePlayerCard()
        {
            //initilizing player card back to zero from potential want
            //wars
            pcard = 0;
            // A fresh Random per call takes its own random seed, so two draws made close together
            // are still independent.
            Random random = new Random();

            rnum = 0;
            
            //Utilizng the Next method from teh Random Class to generate
            //Whole Numbers
            rnum = random.Next(2, 15);
            
            //assigning the random variable to the pcard slot
            pcard = rnum;
            
            return pcard;
        }//end GeneratePlayerCard

        //This code generates a random number for the Computer and Then
        //assigns the number to Computers Card, A value of 2-10 critical 
        //boundries identify face cards.
        public int GenerateDealerCard()
        {
            //initilizing dealer card back to zero from potential want
            //wars
            dcard = 0;
            // Created right after the player's draw, this Random is seeded apart from it, so the
            // same card, which sends the round to war, comes only by chance.
            Random random = new Random();

            rnum = 0;
            
            //Utilizng the Next method from teh Random Class to generate
            //Whole Numbers
            rnum = random.Next(2, 15);
            
            //assigning the random variable to the dcard slot
            dcard = rnum;
            
            return dcard;
        }//end GenerateDealerCard

        //This takes the Numerical Value and displays a description of the
        //card, 10 above are given aces, kings, queens and jacks
        public int DisplayPlayerCard()
        {

            //displaying the user name and the card they got and using
            //Critical Boundries to displace King, Queen, Jack and Ace
            //face cards

            Console.Clear();
            Console.WriteLine();
            Console.WriteLine("\t{0} you were dealt: ", playerFirstName);

            // Values 11 to 14 print as face cards; anything above 14 would print nothing, which
            // cannot happen with the 2 to 14 range.
            if (pcard == 14)
            {
                Console.WriteLine("\t\t\tACE");
            }
            else if (pcard == 13)
            {
                Console.WriteLine("\t\t\tKING");
            }
            else if (pcard == 12)
            {
                Console.WriteLine("\t\t\tQUEEN");
            }
            else if (pcard == 11)
            {
                Console.WriteLine("\t\t\tJACK");
            }
            else if (pcard <= 10)
            {
                Console.WriteLine("\t\t\t{0}", pcard);
            }
            Console.WriteLine();
            Console.WriteLine("\tPress Enter to See what the Computer was dealt");
            Console.ReadLine();

            // Waits for Enter before returning so the player sees their card before the
            // computer's.
            return pcard;
        }//end DisplayPlayerCard
        public int DisplayDealerCard()
        {
            //displaying the user name and the card they got and using

            //Critical Boundries to displace King, Queen, Jack and Ace
            //face cards
            Console.WriteLine();
            Console.WriteLine("\tThe Computer was Dealt: ");
            if (dcard == 14)
            {
                Console.WriteLine("\t\t\tACE");
            }
            else if (dcard == 13)
            {
                Console.WriteLine("\t\t\tKING");
            }
            else if (dcard == 12)
            {
                Console.WriteLine("\t\t\tQUEEN");
            }
            else if (dcard == 11)
            {
                Console.WriteLine("\t\t\tJACK");
            }
            else if (dcard <= 10)
            {
                Console.WriteLine("\t\t\t{0}", dcard);
            }
            //end Critical Boundries

            return dcard;
        }//end DisplayDealerCard

        //Compare cards and determine if there is a winner, if there is not
        //reset values, draw another card and display new cards, compare
        //a winner, add money if winner on players side.
        public bool DetermineWinner(double card1, double card2)
        {
            pwinner = false;

            int conCount = 0;
            if (pcard != dcard)
            {
                    if (pcard > dcard)
                    {
                        pwinner = true;
                       
                    }
                    else
                    {
                        pwinner = false;
                    }
            }
            else
            {
               // A tie redraws both cards until they differ; conCount makes the war banner show
               // only on the first redraw.
               do
               {
                   if (conCount == 0)
                   {                       
                    Console.WriteLine();
                    Console.WriteLine("\tIt's a TIE!!! WE ARE GOING TO WAR!!!");

                    Console.WriteLine();
                    Console.WriteLine("\tPress Enter to See the Next Round");
                    Console.ReadLine();

                    conCount += 1;
                   }
                   else
                   {
                    Console.WriteLine();
                    Console.WriteLine("\tPress Enter to See the Next Round");
                    Console.ReadLine();
                   }
                    
                    // Each redraw overwrites pcard and dcard, so the result depends only on the
                    // final pair, and the bet stays the same.
                    GeneratePlayerCard();
                    DisplayPlayerCard();

                    GenerateDealerCard();
                    DisplayDealerCard();

                   if (pcard != dcard)
                   { 
                    Console.WriteLine();
                    Console.WriteLine("\tAlas, all good wars must come to an end");
                   }
               } while (pcard == dcard);

               pwinner = pcard > dcard;
            }
            
            return pwinner;
        }// end DetermineWinner

        //Using the Winner from Determine Winner Displayin the proper message
        //indicating who the winner is and adding the users bet to their bank
        public double DisplayWinnerandAdjust()
        {
            // A win adds the bet and a loss takes it away, e.g. 100 in the bank with a 25 bet
            // gives 125 or 75.
            if (pwinner)
            {
                Console.WriteLine("\t{0} {1} has won!", pfname, plname);
                //Adds the Bet to the total Amount of Money
                aomoney += aobet;
            }
            else
            {
                Console.WriteLine("\tThe Computer has won, bet it cheats");
                //Subtracts the Bet to the total Amount of Money
                aomoney -= aobet;
            }
            Console.WriteLine("\tYou now have {0:C}", aomoney);
            return aomoney;
        }// end DisplayWinnerandAdjust
    }//end class
}//end namespace
