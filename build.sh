#!/bin/sh
# Builds everything into bin/: the solution, and the native stand-ins under the names Mono looks for.
set -e
cd "$(dirname "$0")"
dotnet build QuataniaPalette.sln -nologo -v q
mkdir -p bin
gcc -shared -fPIC -o bin/natives.so stubs/native/natives.c
for name in user32.dll isoipse.arx cd_pb.arx; do cp bin/natives.so "bin/$name"; done
