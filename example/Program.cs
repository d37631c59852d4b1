// The start: plays Unity's part (builds the scenes, runs the frames) and takes typed commands from standard input.
Scenes.Start();
string line;
while ((line = System.Console.ReadLine()) != null) {
    Commands.Do(line);
}
