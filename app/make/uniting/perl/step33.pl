# Stand-in for step 33 of the product's Perl site builder: the footer of the pages (inc/footer.inc) from
# the footer area (DT_LAYOUT_FOOTER: text in its font, size, position and colours, or free HTML when
# SET_MODE is 1).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

my ($f) = rows("SELECT SET_MODE, FOOTER_TEXT, FREE_SET_CONTENT, FONT_KIND, SIZE_KIND, CHAR_COLOR, BKCOLOR, DISP_POSITION FROM DT_LAYOUT_FOOTER WHERE SITE_ID = \@site");
$f ||= ['0', '', '', '', '', '', '', ''];
write_file('inc/footer.inc', '<div id="footer"' . ($f->[0] eq '1' ? style(clear => 'both') . '>' . body($f->[2])
    : text_style(@$f[3 .. 6], 'text-align' => align($f->[7]), clear => 'both') . '>' . html($f->[1])) . "</div>\n");
dump_tables(qw(DT_LAYOUT_FOOTER));
