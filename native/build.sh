#!/usr/bin/env bash
# Builds the native routines into the folder given: one library per game from combos.c, copied
# under each name that the game's DllImports ask for (ELF files named *.dll load under Mono).
set -e
out=${1:?usage: build.sh OUTDIR}
src=$(dirname "$0")/combos.c
mkdir -p "$out"
gcc -O2 -shared -fPIC -DNUMS=7 -o "$out/combos_oz.so" "$src"
gcc -O2 -shared -fPIC -DNUMS=6 -o "$out/combos_pb.so" "$src"
for game in oz pb; do
  for name in trim trim3 sort matches matches2; do
    cp "$out/combos_$game.so" "$out/${name}_combos_aus_$game.dll"
  done
  cp "$out/combos_$game.so" "$out/random_check_aus_$game.dll"
  rm "$out/combos_$game.so"
done
