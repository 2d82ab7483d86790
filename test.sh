#!/bin/sh
# The one test: the program writes 1000 to the device stand-in and reads it back.
set -e
python3 stubs/device.py &
pid=$!
trap 'kill $pid' EXIT
dotnet build src -o out
gcc -shared -fPIC -o out/ClipXApi.dll stubs/ClipXApi.c
run() { dotnet out/ClipX_CSharp_Example.dll $1 </dev/null | tr -d '\0'; }
[ "$(run 127.0.0.1)" = 1000 ]
[ "$(run 127.0.0.2)" = "Read failed" ]
echo "1 passed, 0 failed"
