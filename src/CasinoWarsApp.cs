using System;

namespace CasinoWars
{
    /// <summary>
    /// Runs the game: reads name and starting money, then plays rounds until the player enters q or
    /// declines to add money when broke.
    /// </summary>
    public class CasinoWarsApp
    {
        public static void Main()
        {
            //variable declarations
            CasinoData myData = new CasinoData();
            
            DisplayIntro();
            
            Console.Clear();
            double inputNum;
            string inputString;
            bool tryCheck;
            string ynanswer;

            //do-While loop for Users to enter their information and repeat
            //if they did not enter or fail to enter a valid number
            do
            {
                Console.WriteLine();
                Console.Write("\tPlease enter your first name: ");
                myData.pfname = Console.ReadLine();
                // One reprompt is made inside the body; if that is also empty the outer loop asks
                // again.
                if (myData.pfname == "")
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou must enter your first name.");

                    Console.WriteLine();
                    Console.Write("\tPlease enter your first name: ");
                    myData.pfname = Console.ReadLine();
                }

                
            } while (myData.pfname == "");

            do
            {
                Console.Write("\tPlease enter your last name: ");
                myData.plname = Console.ReadLine();
                // Same two-step prompt as the first name; the loop ends only on a non-empty last
                // name.
                if (myData.plname == "")
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou must enter your last name.");

                    Console.WriteLine();
                    Console.Write("\tPlease enter your last name: ");
                    myData.plname = Console.ReadLine();
                }

                
            } while (myData.plname == "");

            Console.Clear();

            do
            {
                Console.WriteLine();
                Console.Write("\tPlease enter the amount of money you will start with: ");
                inputString = Console.ReadLine();
                
                tryCheck = double.TryParse(inputString, out inputNum);
                
                // Only a parsable number that is not negative leaves this loop, so the outer
                // condition on an empty string never holds and it runs once.
                while (!tryCheck || inputNum < 0)
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou must enter a Numerical Value");
                    Console.WriteLine();
                    Console.Write("\tPlease enter the amount of money you will start with: ");
                    inputString = Console.ReadLine();
                    tryCheck = double.TryParse(inputString, out inputNum);
                }
                myData.aomoney = inputNum;
                               
            } while (inputString == "" && myData.aomoney > 0);
            
            //displays the acknowledgement of play and prompts users to press
            //enter to begin playing
            Console.Clear();
            Console.WriteLine();
            Console.WriteLine("\tWelcome {0} {1} you have {2:C} to play with!",
                              myData.pfname, myData.plname, myData.aomoney);
            Console.WriteLine("\tPlease Press Enter after verifying your information");
            Console.ReadLine();
           
            Console.Clear();

            //initialize the player input before the game loop
            myData.pagain = "";

            //beginning loop that indicates game play until player quits
            do
            {
                //all methods are invoked and performed
                //player determines bet
                myData.PlaceYourBet();

                //player display of card
                myData.GeneratePlayerCard();
                myData.DisplayPlayerCard();

                //computer display of card
                myData.GenerateDealerCard();
                myData.DisplayDealerCard();

                //determining who the winner is
                myData.DetermineWinner(myData.pcard, myData.dcard);

                //disaplaying the winner and adjusting winning to total bank
                myData.DisplayWinnerandAdjust();

                //determining is player is out of money, rounded to cents so
                //leftovers of double arithmetic count as zero
                if(Math.Round(myData.aomoney, 2) == 0)
                {
                    Console.WriteLine();
                    Console.WriteLine("\tYou are out of Money");
                    Console.WriteLine();
                    
                    Console.Write("\tWould you like to add more money?(y/n)");
                    
                    ynanswer = Console.ReadLine();

                    // Only lowercase y or n is accepted; any other text, including Y, asks again.
                    while (ynanswer != "y" && ynanswer != "n")
                    { 
                        Console.WriteLine();
                        Console.WriteLine("Please Enter y for yes or n for no");
                        Console.WriteLine();
                        
                        Console.Write("\tWould you like to add more money?(y/n)");
                        
                        ynanswer = Console.ReadLine();
                    }
                    
                    if(ynanswer == "y")
                    {
                        Console.WriteLine();
                        Console.Write("\tHow much do you want to add?");
                        
                        inputString = Console.ReadLine();
                
                        tryCheck = double.TryParse(inputString, out inputNum);

                        while (!tryCheck || inputNum < 0)
                        {
                            Console.WriteLine();
                            Console.WriteLine("\tYou must enter a Numerical Value");
                            Console.WriteLine();
                            Console.Write("\tHow much do you want to add?");
                            inputString = Console.ReadLine();
                            tryCheck = double.TryParse(inputString, out inputNum);
                        }
                        // The entered amount replaces the bank rather than adding to it, which is
                        // the same here since the bank was zero to the cent.
                        myData.aomoney = inputNum;

                        Console.WriteLine("\tYou now have {0:C}", myData.aomoney);
                    }
                    
                    else if(ynanswer == "n")
                    {
                        Console.Clear();
                        Console.WriteLine();
                        Console.WriteLine("\t Thank you for playing Casino Wars");
                        Console.ReadLine();
                        // Returning here skips DisplayGoodBye, so this branch shows its own
                        // thank-you screen.
                        return;
                    }
                }
                //displaying option to keep playing or quit
                Console.WriteLine();
                Console.WriteLine("\tIf you want to Keep playing Press Enter");
                Console.Write("\tIf you want to Quit Enter the Letter q:");
                myData.pagain = Console.ReadLine();

                //indentifying of user quits incase of typos
                while (myData.pagain != "q" && myData.pagain != "")
                {
                    myData.pagain = "";
                    Console.WriteLine();
                    Console.WriteLine("\tIf you want to Keep playing Press Enter");
                    Console.Write("\tIf you want to Quit Enter the Letter q:");
                    myData.pagain = Console.ReadLine();
                }
            } while (myData.pagain != "q");
                //end loop when user quits
            
            //display Good Bye to the user
            DisplayGoodBye();
            
        }//end Main
        public static void DisplayIntro()
        {
            Console.WriteLine();
            Console.WriteLine("\t-=-  Welcome to Casino Wars -=-");
            Console.WriteLine("\t     Press Enter to Continue");
            Console.ReadLine();
        } // end DisplayIntro
        public static void DisplayGoodBye()
        {
            Console.Clear();
            Console.WriteLine();
            Console.WriteLine("\t Thank you for playing Casino Wars");
            Console.ReadLine();
        } // end DisplayGoodBye
    }//end class
}//end namespace
