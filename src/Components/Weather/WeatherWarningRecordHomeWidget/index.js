document.querySelectorAll('eui-home-card[data-area-id] .carousel').forEach(carousel =>
    fetch('/api/weather/weather-warning-record/latest?areaId=' + carousel.closest('eui-home-card').dataset.areaId)
        .then(response => response.status === 204 ? { items: [] } : response.json())
        .then(record => {
            carousel.querySelector('.carousel-inner').innerHTML = record.items.map((item, index) =>
                `<div class="carousel-item${index ? '' : ' active'}"><h6><span class="badge text-bg-warning">${item.level}</span> ${item.title}</h6><p>${item.text}</p></div>`).join('');
            bootstrap.Carousel.getOrCreateInstance(carousel).cycle();
        }));
