#!/bin/sh
cd "$(dirname "$0")/.." || exit 1
dotnet build -v q -o bin/test >/dev/null || exit 1
app=$PWD/bin/test/Program
cd "$(mktemp -d)" || exit 1
pass=0
out=$(unset ADVERTISING_ID; $app)
echo "$out" | grep -q "Started activityludo" && [ ! -s shared_prefs/advid ] && pass=1
out=$(ADVERTISING_ID=a1 $app 'ludomaster://promo?code=7')
echo "$out" | grep -qF "Adjust: deep link ludomaster://promo?code=7" && [ "$(cat shared_prefs/advid)" = a1 ] && pass=$((pass + 1))
echo "$pass passed, $((2 - pass)) failed"
[ $pass = 2 ]
