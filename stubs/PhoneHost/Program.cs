// The phone on this machine: starts Piškvorky in the emulator, prints the screen, then runs one
// command a line from standard input until its end.
using System;
using Phone;

using (Emulator telefon = Emulator.Start(typeof(Piskvorky.App)))
{
    Console.Write(telefon.Screen());
    string radek;
    while ((radek = Console.ReadLine()) != null)
        Console.Write(telefon.Command(radek));
}
