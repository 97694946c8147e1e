#!/bin/sh
# Builds the stand-ins: libuser32.so (user32 on X11) and nexpad-server (the touch server).
set -e
cd "$(dirname "$0")"
gcc -O2 -Wall -shared -fPIC -o libuser32.so user32.c -lX11
gcc -O2 -Wall -o nexpad-server server.c -L. -luser32 -Wl,-rpath,'$ORIGIN' -lX11
