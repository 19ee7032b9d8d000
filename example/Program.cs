// Plays the engine's part for the scripts of src/: see Host and the README for the tokens.
Host.Run(args);
