/*
 * Plays a scripted console intro: a banner and fake startup checks are typed out a character at a
 * time, followed by a staged crash made of full-screen color flashes and two prints of an ASCII
 * picture, and finally a prompt whose answer is read from the keyboard. Main drives the whole
 * sequence in a fixed order, and TypeLine does the timed printing. The player can press Enter
 * during any typed line to print the rest of that line at once. Each Console.Clear repaints the
 * window in whatever background color was set just before it, which is how the flashes are made.
 */
using System;
using System.Linq;
using System.Threading;

namespace MainStoryOneVallaVan
{
    class Program
    {
        private static void TypeLine(string line, int ms)
        {
            //Types out the line given at ms speed per letter
            for (int i = 0; i<line.Length; i++)
            {
                // Polls the keyboard without blocking, so typing never waits for input.
                if (Console.KeyAvailable)
                {
                    // The key is read without echo; any key other than Enter is consumed and
                    // ignored.
                    if (Console.ReadKey(true).Key == ConsoleKey.Enter)
                    {
                        // Writes from index i to the end, which includes the character not yet
                        // printed, so "abc" skipped at i = 1 writes "bc" and the line still
                        // appears exactly once.
                        Console.Write(line.Substring(i, line.Length - i));
                        break;
                    }
                }
                Console.Write(line[i]);
                Thread.Sleep(ms);
            }
        }
        static void Main(string[] args)
        {

            // This flag is never changed, so the loop below ends only when the key buffer is
            // empty.
            bool first = true;
            // Discards keys pressed before the intro starts; otherwise a buffered Enter would skip
            // the first typed line.
            while (Console.KeyAvailable && first != false)
            {
                // Keys read here are echoed, but the Clear a few lines down wipes them.
                Console.ReadKey(false);
            }

            // Rows of the banner are separated by \n and printed with a single WriteLine.
            string bootupscreen = " ____  ____  _  _  ____    __      ____  _____  ____  ____  ____   ___  ___    ____  _  _   ___   \n(  _ \\( ___)( )/ )(_  _)  /__\\    (  _ \\(  _  )(  _ \\(_  _)(_  _) / __)/ __)  (_  _)( \\( ) / __) \n )   / )__)  )  (   )(   /(__)\\    )   / )(_)(  ) _ < _)(_   )(  ( (__ \\__ \\   _)(_  )  ( ( (__   \n(_)\\_)(____)(_)\\_) (__) (__)(__)  (_)\\_)(_____)(____/(____) (__)  \\___)(___/  (____)(_)\\_) \\___)()\n==================================================================================================================";
            string rekt = "\n                               ,,..\t\t\t\t\t\n                             ,@$$$$$.\t\t\t\t\t\n                           .,$$$$$$$$i\t\t\t\t\t\n                     .,z$\"\"')$$$$$$$$C`^#`-..\t\t\t\t\t\n                  ,zF'        `\"\"#*\"'       \"*o.\t\t\t\t\t\t\n               ,zXe>        u:..        ..      \"c\t\t\t\t\t\n             ,' zP'    ,:`\"          .            \"N.\t\t\t\t\t\n           ,d\",d$   ,'\"   ,uB\" .,uee..,?R.  ,  .    ^$.\t\t\t\t\t\n         ,@P d$\"     .:$$$$$$$$$$$$$@$CJN.,\"    `     #b\t\t\t\t\t\n        z$\" d$P    :SM$$$$$$$$$$$$$$$$$$$Nf.           ^$.\t\t\t\t\t\n       J$\" J$P  , ,@$$$$$$$$$$$$$$$$$$$$$$$$$k.         \"$r\t\t\t\t\t\n      z$   $$.   ,$$$$$$$$$$$$$$$$$$$$$$$$$$f'   .    .   $b\t\t\t\t\t\n     ,$\"  $$u,-.x'^\"\"$$$$$$$$$$$$$$$$$$$$$$$$$.        `.  $k\t\t\t\t\t\n     $\"  :$$$$> 8.   `#$$$$$$$$$$$$$$$$$$$$$\"\\  d  .    F   $.\t\t\t\t\t\n    $P  .$$$$$N `$b.  $$$$$$$$$$$$$$$$$$$$$k.$  $\"  :   '   `$\t\t\t\t\t\n   <$'  4$$k $$c `*$.,Q$$$$$$$$$$$$$$$$$$$$$$$ ..            $L\t\t\t\t\t\n   $P   4$$$$$F:   `\"$$$$$$$$$$$$$$$$$$$$$$'`$\"     .   ,    `$\t\t\t\t\t\n  ,$'  ,$$$$$d$$    '##$$c3$$$$$$$$$$$$$$$$. '      :   L.    $.\t\t\t\t\t\n  J$  u$$$$$$$$$.,oed$*$$$$N \"#$$$$$$$$$$***$@$N. , $  ,B$$N.,9L\t\t\t\t\t\n  $F,$$$$$$$$$$,@*\"'  `J$$$$$#h$$$$$$P\"`     `\"*$$. $4W$' \"$$uJF\t\t\t\t\t\n  4$$$$$$$$$$$$F'      $*'`$$RR@$$$$$R        ,' \"$d$4\"    '$$$R\t\t\t\t\t\n ,$$$$$$$$$$$$$F     ,'    @$.3$$$$ R>            `$F$  dN.4$$$$.\t\t\t\t\t\n:$$$$$$$$$$$$*$\"          J$'$$$$$& $.             $'   $$$$$$$$$o\t\t\t\t\t\n ^$$$$$$$$$$B@$$          $P $$$\"?N/$k             $r   $$P\"*$$$$'\t\t\t\t\t\n   $$i  .$$$$\"$'         $$ ~R$P '$k^$$,'          $   \"'  ,d$$'\t\t\t\t\t\n   $$$$ J$$$$ `,'    .,z$P'd.$P   #$. #$$u.       .$  eu. ,d$$$\t\t\t\t\t\n   $^$$$$$$$$. `\"=+=N#'.,d$M$$'   `$$@s.#$$$u.   ,$C  $$$@$$$\"$\t\t\t\t\t\n   \"  `*$$$$$$bx..        ,M$\"     `*$$$b/\"\"$R\"*\"'d$ ,$$$$P\"  '\t\t\t\t\t\n   4     \"$$k3$9$$B.e.  ,ud$F       `3$$$$b.      ,$,@R$*'    4\t\t\t\t\t\n   <       *$$$$$$$b$$@$$$$$L   ,.  ,J$$.'**$$k$NX$\"M\"'       .\t\t\t\t\t\n   $         \"$#\"  `\" <$$$$$$c,z$N.,o$$$$   ,NW$*\"'           $\t\t\t\t\t\n   $.         ',    `$$$$$$$$$d$$$$$$$$$f ,$e*'               $\t\t\t\t\t\n  ,$c         d.     `^$$$$$$$$$$$$$$$$$.u '\"                :$.\t\t\t\t\t\n  $$$         $\\   .,  `\"#$$$*$$$$$$$$$$$$ '                 4$F\t\t\t\t\t\n  $$\"         $ `  k.`.     ``\"#`\"\"\"'      ,' ,'             `$$\t\t\t\t\t\n  `\"          $>,  `b.,ce(b:o uz CCLd$4$*F?\\,o                \"'\t\t\t\t\t\n              $&    $$k'*\"$$$$$$#$$$$$$$$$$ d'\t\t\t\t\t\n              $$.,$$$$$$$$,e,$#$.*$`\"\"\"\"'e4 $\t\t\t\t\t\n              `$$$$  ^$$\\$\"$$$$$$$$$$$$$$$.eL\t\t\t\t\t\n               $$$\"  $$$$$$$e$.$.$$.$e$d$$$$k\t\t\t\t\t\n               R`$$  '$$$$$$$$$$$$$$$$$$$$$$P\t\t\t\t\t\n               `  $Nc'\"$$N3$$$$$$$$$$$$$$$$$'\t\t\t\t\t\n                   *$  9$.`@$$$$$$$$$$R$$$#'\t\t\t\t\t\n                    `$.  `\"*$$$$$$$$$$P'' #\t\t\t\t\t\n                      \"$u.    `\"\"\"\"''   ,'\t\t\t\t\t\n                        `\"$Nu..  .,z<p\"'\t\t\t\t\t\n                            `\"####\"\"'\t\t\t\t\t";
            Console.BackgroundColor = ConsoleColor.DarkBlue;
            // Clearing after setting the background fills the whole window with dark blue, not
            // just the text area.
            Console.Clear(); 
            Console.ForegroundColor = ConsoleColor.Green;
            Console.WriteLine(bootupscreen);
            Console.ForegroundColor = ConsoleColor.Yellow;
            TypeLine("\nInitializing Components", 60);
            TypeLine("...\u221a", 250);
            TypeLine("\nMapping storage drive", 60);
            TypeLine("...........\u221a", 250);
            TypeLine("\nChecking for failblocks", 60);
            // These dots get no check mark, which leads straight into the red warning.
            TypeLine(".......", 250);
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write("\n\nWARNING!");
            System.Threading.Thread.Sleep(2000);
            Console.ForegroundColor = ConsoleColor.Yellow;
            // The ms values rise from 100 to 400 to 800 over the next three calls, so the typing
            // slows down; "R-CO" alone takes 3.2 seconds.
            TypeLine("\nTHREAD 0x001G2S0592 ",100);
            TypeLine("IS GETTING OVE", 400);
            TypeLine("R-CO", 800);
            System.Threading.Thread.Sleep(2000);
            // Each color, Clear and Sleep step shows one solid-color frame for the length of the
            // sleep.
            Console.BackgroundColor = ConsoleColor.Red;
            Console.Clear();
            System.Threading.Thread.Sleep(1000);
            Console.BackgroundColor = ConsoleColor.Black;
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.Clear();
            System.Threading.Thread.Sleep(1000);
            Console.BackgroundColor = ConsoleColor.DarkGray;
            Console.Clear();
            System.Threading.Thread.Sleep(1000);
            Console.BackgroundColor = ConsoleColor.Black;
            Console.ForegroundColor = ConsoleColor.DarkGray;
            Console.Clear();
            // The picture is drawn first in dark gray and then redrawn in white after a Clear, so
            // it appears to brighten.
            Console.WriteLine(rekt);
            System.Threading.Thread.Sleep(600);
            Console.BackgroundColor = ConsoleColor.Black;
            Console.ForegroundColor = ConsoleColor.White;
            Console.Clear();
            Console.WriteLine(rekt);
            System.Threading.Thread.Sleep(1000);
            Console.BackgroundColor = ConsoleColor.Red;
            Console.Clear();
            System.Threading.Thread.Sleep(1000);
            Console.BackgroundColor = ConsoleColor.Black;
            Console.ForegroundColor = ConsoleColor.DarkRed;
            Console.Clear();
            System.Threading.Thread.Sleep(3000);
            // Text typed from here on uses dark red on black, the colors set just before the
            // three-second pause.
            TypeLine("Shux Bouldertop [Version 99.999.992]" +
                "\n(c) 42109 Shux Corporation. All rights reserved.\n\n", 30);
            TypeLine("This device has recovered from a critical access failure. Exit emergency kernel and reboot system?\n(Y/N) ", 50);
            // Blocks until a line is entered; Main returns right after the answer is read.
            string durr = Console.ReadLine();
        }
    }
}
