#!/bin/bash
# Builds ShowArgs1, makes its inputs with ImageMagick and checks each exit code under mono.
dotnet build -v q || exit 1
t=$(mktemp -d); p=0; f=0
for n in a.gif a.jpg a.bmp a.png; do convert -size 8x8 xc:red $t/$n; done
convert -size 2000x1 xc:red $t/w.gif; convert -size 10x500 xc:red $t/h.gif
head -c 40000 /dev/zero > $t/big.gif; echo text > $t/text.gif
ok() { if [ "$1" = "$2" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $3 gave $1, not $2"; fi; }
check() { out=$(mono bin/Debug/net48/ShowArgs1.exe "${@:2}"); ok $? $1 "${*:2}"; }
check 0 $t/a.gif; check 0 $t/a.jpg; check 0 $t/a.bmp; check 0 $t/a.gif -hd
ok "$out" "Args[0] = $t/a.gif" output
check 4 $t/a.png; check 3 $t/w.gif; check 3 $t/h.gif; check 2 $t/big.gif
check 5 $t/text.gif; check 1 $t/none.gif; check 6 $t/a.gif -x; check 255
rm -r $t
echo "$p passed, $f failed"
[ $f = 0 ]
