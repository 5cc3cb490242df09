// Starts the app on this text phone: prints each screen and reads the user's commands.
using System;
using PhoneHost;

var phone = new Phone();
Console.WriteLine("commands: " + Phone.Commands);
Console.Write(phone.Start());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim() == "")
        continue;
    Console.WriteLine("> " + line);
    Console.Write(phone.Do(line));
}
