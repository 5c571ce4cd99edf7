// The symbol lookup's client side: the instruments of the chosen market, and picking a scrip found.

// Fills the instrument list with the instruments of the chosen market in CONST_EX_ALLOWED
// ("EXCHANGE:INSTRUMENT,INSTRUMENT|..."), now and whenever the market changes.
function LoadExchInstrument(marketListId, instrumentListId) {
    var market = document.getElementById(marketListId);
    var instrument = document.getElementById(instrumentListId);
    var fill = function () {
        instrument.options.length = 0;
        instrument.options.add(new Option('All', ''));
        var exchanges = CONST_EX_ALLOWED.split('|');
        for (var i = 0; i < exchanges.length; i++) {
            var parts = exchanges[i].split(':');
            if (parts[0] == market.value && parts.length > 1) {
                var names = parts[1].split(',');
                for (var j = 0; j < names.length; j++) {
                    instrument.options.add(new Option(names[j], names[j]));
                }
            }
        }
    };
    market.onchange = fill;
    fill();
}

// Posts the page back with the picked scrip: its token, its segment and "<security code>$<market>".
function SelectScrip(token, segmentId) {
    document.getElementById('hidSelToken').value = token;
    document.getElementById('hidSelSegId').value = segmentId;
    document.getElementById('hdnConcatValues').value = token + '$' + segmentId;
    document.getElementById('btnSubmit').click();
}
